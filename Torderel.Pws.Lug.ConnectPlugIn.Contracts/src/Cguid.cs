    using System;
using System.CodeDom.Compiler;



/// <summary>
/// Generated class holding a class id variable for generating guids inside LUG.
/// </summary>
[GeneratedCode("LT", "")]
internal class Cguid
{
    /// <summary>
    /// The classid postfix defining the 'namespace'
    /// </summary>
    public const String c_sgGuidExtension = "00"; // DO NOT CHANGE! Be really sure you know what you do!

}
