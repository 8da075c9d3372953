namespace Ralnevan.Communication
{
    /// <summary>
    /// A unit of work run against the device.
    /// </summary>
    public interface ITask
    {
        void Start();
    }

    /// <summary>
    /// A task that reports its progress while it runs.
    /// </summary>
    public interface IProgressInfo
    {
        void Start(CommManager.ProgressCallback progressCallback);
    }
}
