namespace VelroRa.UI.Progress
{
    public static class ProgressStateHandler
    {
        public static IProgressView View { get; set; }

        public static void Show(int maxValue)
        {
            if (View == null)
                View = new ProgressForm();
            View.Show(maxValue);
        }

        public static void StepForward(string message)
        {
            if (View != null)
                View.StepForward(message);
        }

        public static void Hide()
        {
            if (View != null)
                View.Hide();
        }
    }
}
