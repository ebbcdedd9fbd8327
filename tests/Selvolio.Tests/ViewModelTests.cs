/*
 * Checks that each menu command of the TestXamContextMenu view-model writes one line to trace
 * output, which a listener captures into a StringWriter.
 */
using System;
using System.Diagnostics;
using System.IO;
using TestXamContextMenu;
using Xunit;

namespace Selvolio.Tests
{
    public class ViewModelTests
    {
        [Fact]
        public void MenuCommandsWriteToTheDebugOutput()
        {
            var output = new StringWriter();
            var listener = new TextWriterTraceListener(output);
            Trace.Listeners.Add(listener);
            try
            {
                var viewModel = new ViewModel();
                viewModel.SwitchCommand.Execute(null);
                viewModel.ZoomInCommand.Execute(null);
                viewModel.ZoomOutCommand.Execute(null);
            }
            finally
            {
                // The listener is removed in finally, so it does not outlive the test even if a
                // command throws.
                Trace.Listeners.Remove(listener);
            }

            listener.Flush();
            // The trailing empty entry stands for the newline after the last line.
            Assert.Equal(string.Join(Environment.NewLine, "switch", "In", "out", ""), output.ToString());
        }
    }
}
