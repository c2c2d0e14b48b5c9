using eXPorter2Common;

namespace eXPorter2WebApplication {
	/// <summary>
	/// Adds nothing; it reuses the ending-point designer parameters as they are.
	/// </summary>
	public class VarSequenceParams : EPDesignerParams {

	}//chiude la classe
}//chiude il namespace
