/// <summary>
/// Declares the Pangle SDK version string and delegate types for initializing it and reporting
/// success.
/// </summary>
public abstract class PangleBase
{
    public delegate void InitializeSDK(PangleInitializeCallBack callback);

    protected PangleBase() { }

    public delegate void PangleInitializeCallBack(bool success, string message);

    public const string PangleSdkVersion = "3.7.0.0";
}
