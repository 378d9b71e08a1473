/*
 * Starts the application on Form_Main and keeps the interval display text in a static slot that
 * Form_Settings writes.
 */
namespace Pendal
{
    public static class GlobalVariables
    {
        /// <summary>
        /// Same text ShowCurrentInterval uses for an all-zero interval.
        /// </summary>
        private static string _DisplayedInterval = "1 мин.";

        public static string DisplayedInterval
        {
            get { return _DisplayedInterval; }
            set { _DisplayedInterval = value; }
        }
    }

    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            ApplicationConfiguration.Initialize();

            Application.Run(new Form_Main());
        }
    }
}
