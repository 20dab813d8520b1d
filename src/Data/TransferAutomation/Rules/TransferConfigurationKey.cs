namespace SelneNor.Data.TransferAutomation.Rules {
	/// <summary>
	/// The configuration keys of the program; a setting's UniqueSubId is the member name.
	/// </summary>
	public enum TransferConfigurationKey {
		SkipFirstLines,
		LinesToCheckIfStop,
		ConsecutiveMismatchesToIgnoreLines,
		LinesRefreshFrequency,
		LightsToCheckIfStop,
		LightsRefreshFrequency,
		ExpectRunForever,
		RowsToCheckPerThread,
		GlobalFolderExclusions,
		ExcludedFiles,
		MaxTransfer,
		MaxZips,
		ConnectionRetries,
		ConnectionRetriesWait,
		FileRetries,
		FileRetriesWait,
		StagingFolder
	}
}
