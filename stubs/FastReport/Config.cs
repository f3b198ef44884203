// Stand-in for FastReport's preview settings (FastReport.Utils.Config.PreviewSettings.Buttons and
// FastReport.PreviewButtons), written from the project's callers, which set Buttons to All. The
// stand-in's preview window (Report.Show) is a plain text window, so the value is only kept.
namespace FastReport
{
    public enum PreviewButtons
    {
        All
    }

    public class PreviewSettings
    {
        public PreviewButtons Buttons { get; set; } = PreviewButtons.All;
    }
}

namespace FastReport.Utils
{
    public static class Config
    {
        public static PreviewSettings PreviewSettings { get; } = new PreviewSettings();
    }
}
