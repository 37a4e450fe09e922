using System.CodeDom.Compiler;

/// <summary>
/// StimMetaCodeGen component. Created from T4-template "Cguid.tt"
/// </summary>
[GeneratedCode("LT", "")]
internal class Cguid
{
    public const string c_sgGuidExtension = "00";
}
