/*
 * Four share dialog modes; their numeric values follow declaration order, with AUTOMATIC as 0.
 */
namespace NativeDialogModes {
	public enum ShareDialogMode
	{
		AUTOMATIC,
		NATIVE,
		WEB,
		FEED
	};
}
