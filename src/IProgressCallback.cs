/*
 * Contract for reporting a job's range, caption, position and finish.
 */
namespace vSoftware
{
    public interface IProgressCallback
    {
        void Begin(int minimum, int maximum);
        void SetText(string text);
        void StepTo(int val);
        void End();
    }
}
