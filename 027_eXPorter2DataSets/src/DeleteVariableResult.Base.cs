namespace eXPorter2DataSets {
	/// <summary>
	/// Result of a refused Variable Delete: says what still uses the variable.
	/// </summary>
	public abstract class DeleteVariableResult {
		public abstract string PrintForJS();
	}
}
