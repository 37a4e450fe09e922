using System.CodeDom.Compiler;

[GeneratedCode("LT", "")]
internal class Cguid
{
    public const string c_sgGuidExtension = "00";

    public Cguid()
    {
    }
}
