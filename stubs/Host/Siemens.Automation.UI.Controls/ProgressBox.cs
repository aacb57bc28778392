// Stand-in for the host framework: a box showing the progress of a long task (printed).
using System;
using Siemens.Automation.Basics;

namespace Siemens.Automation.UI.Controls
{
    public class ProgressBox : IDisposable
    {
        public bool Interruptible { get; set; }
        public ProgressBoxProgressType Type { get; set; }
        public MultiLanguageString MultiLanguageText { get; set; }
        public MultiLanguageString MultiLanguageProgressCoreText { get; set; }
        public MultiLanguageString MultiLanguageProgressText { get; set; }
        public bool IsShown { get; private set; }

        public void Show()
        {
            IsShown = true;
            Console.WriteLine("[progress] " + MultiLanguageText + ": " + MultiLanguageProgressText);
        }

        public void Update() { }

        public void Close() => IsShown = false;

        public void Dispose() => Close();
    }
}
