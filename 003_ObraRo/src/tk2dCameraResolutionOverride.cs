using UnityEngine;

/// <summary>
/// When added to a camera, specifies the resolutions and metrics for which the overrides are in affect.
/// </summary>
[System.Serializable]
public class tk2dCameraResolutionOverride
{
    /// <summary>
    /// Optional name for the resolution, used in debugging.
    /// </summary>
    public string name;

    /// <summary>
    /// Width of screen to override, -1 for any width.
    /// </summary>
    public int width;

    /// <summary>
    /// Height of screen to override, -1 for any height.
    /// </summary>
    public int height;

    /// <summary>
    /// Specifies the method of auto fitting for this resolution, generally AutoScaleMode.ClosestMultipleOfTwo is good.
    /// See <see cref="tk2dCameraResolutionOverride.AutoScaleMode"/> for more details.
    /// </summary>
    public AutoScaleMode autoScaleMode;

	/// <summary>
	/// Specifies the fit mode of scaling for this resolution, generally FitMode.Constant is good.
    /// See <see cref="tk2dCameraResolutionOverride.FitMode"/> for more details.
	/// </summary>
	public FitMode fitMode;

	/// <summary>
	/// Additional scale applied if fitMode is FitMode.Constant.
	/// </summary>
	public float scale = 1.0f;

    /// <summary>
    /// Pixel offsets applied to the results of the camera scale.
    /// </summary>
    public Vector2 offsetPixels = new Vector2(0,0);

    /// <summary>
    /// Returns true if <paramref name="_width"/> and <paramref name="_height"/> match the contents of this entry.
    /// -1 is a wildcard.
    /// </summary>
    public bool Match(int _width, int _height) {
       // A value of -1 matches anything on that axis. With width 1024 and height -1, both 1024x768
       // and 1024x600 match, but 800x600 does not. With both set to -1, every screen matches.
       return ((width == -1 || _width == width) && (height == -1 || _height == height));
    }

	/// <summary>
	/// Specifies methods of auto scaling.
	/// </summary>
    public enum AutoScaleMode {
		/// <summary>
		/// NOT IMPLEMENTED
		/// </summary>
        ConstantScale,
		/// <summary>
		/// Scale is a multiple of two, moves on integers up and down (1,2,4,8,16)
		/// </summary>
        ClosestMultipleOfTwo,
		/// <summary>
		/// NOT IMPLEMENTED
		/// </summary>
        ClosetPowerOfTwo,
		/// <summary>
		/// NOT IMPLEMENTED
		/// </summary>
        ClosestInteger,
		/// <summary>
		/// NOT IMPLEMENTED
		/// </summary>
		ClosetPowerOfTwoPositive,
		/// <summary>
		/// NOT IMPLEMENTED
		/// </summary>
        Custom
    }
	
	/// <summary>
	/// Specifies methods of fitting the game world to the screen resolution.
	/// </summary>
	public enum FitMode {
		/// <summary>
		/// Specifies that the camera size will be scaled horizontally to match <see cref="tk2dCameraResolutionOverride.scale"/>.
		/// </summary>
        Constant,
		/// <summary>
		/// NOT IMPLEMENTED
		/// </summary>
		Height,
    }
}
