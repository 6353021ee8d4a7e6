namespace RegisterDrivers
{
	/// <summary>
	/// Values passed to SetupCopyOEMInf as the copy style, matching SetupAPI's SP_COPY constants.
	/// </summary>
	enum OemCopyStyle
	{
		SP_COPY_NONE = 0
	}

}
