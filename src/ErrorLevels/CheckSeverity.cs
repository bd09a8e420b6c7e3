namespace ErrorLevels
{
	/// <summary>
	/// The outcome of a check or of one issue. The second names are other spellings of the same
	/// values.
	/// </summary>
	internal enum CheckSeverity
	{
		NotApplicable,
		Pass,
		Warn,
		Fault,
		Undetermined,

		Info = NotApplicable,
		Passed = Pass,
		Warned = Warn,
		Failed = Fault,
		Empty = Undetermined
	}
}
