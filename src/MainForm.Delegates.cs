namespace VelvoNix
{
    public partial class MainForm
    {
        #region delegate
        // For Invoke from worker threads onto the UI thread.
        delegate void NoParameterMethod();
        delegate void UpdateValuesMethod(byte[] data);
        #endregion
    }
}
