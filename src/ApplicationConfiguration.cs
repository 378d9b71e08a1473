/*
 * Enables visual styles and GDI text rendering before any window is created.
 */
namespace Pendal;

internal static class ApplicationConfiguration
{
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
    }
}
