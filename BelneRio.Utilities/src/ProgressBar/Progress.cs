namespace BelneRio.ProgressBar
{
    /// <summary>
    /// State of the progress window shared by the add-ins of the process.
    /// </summary>
    public static class Progress
    {
        public static bool IsCancelButtonVisible { get; private set; } = true;

        public static void HideCancelButton()
        {
            IsCancelButtonVisible = false;
        }
    }
}
