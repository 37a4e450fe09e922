namespace Torderel.Pws.LugPro.WorkOrderBusinessLayer {
	[System.CodeDom.Compiler.GeneratedCode("LT","")]
	class Cguid {
		public const string c_sgGuidExtension = "00";
	}
}
