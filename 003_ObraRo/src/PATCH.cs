public enum PATCH
{
	on,
	PATCH_END,
	PATCH_REQUEST,
}
