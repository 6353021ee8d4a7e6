/*
 * Source media kinds for SetupCopyOEMInf; the driver INF copies pass SPOST_PATH.
 */
namespace RegisterDrivers
{
	enum OemSourceMediaType
	{
		SPOST_NONE = 0,
		SPOST_PATH = 1,
		SPOST_URL = 2,
		SPOST_MAX = 3
	}

}
