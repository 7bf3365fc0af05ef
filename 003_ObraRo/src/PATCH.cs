/// <summary>
/// Where the patch stands (ABundleLoader.s_Patch). Title sets PATCH_REQUEST when the patch starts
/// and PATCH_END when it is done; bundles may be loaded only then, which ABundleLoader tests as
/// `on`, so `on` is the same state as PATCH_END.
/// </summary>
public enum PATCH
{
	PATCH_REQUEST,
	PATCH_END,
	on = PATCH_END,
}
