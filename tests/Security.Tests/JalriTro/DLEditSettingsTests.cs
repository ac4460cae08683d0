using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Xunit;
using global::JalriTro;

namespace Security.Tests.JalriTro
{
    public class DLEditSettingsTests
    {
        /// <summary>The edit reducer's own effects, run with a dispatch that only records.</summary>
        [Fact]
        public void CancellingTheFingerprintCaptureWhileEditingGoesBackToTheEditPage()
        {
            var reduce = DLEditSettingsReducer.baseDLEditSettingsReducer.reduce;
            // Begin needs a config to enter editing.
            var config = new global::EltaRio.Basic.CoreConfig("testing", "https://localhost", "", "9.9.9", "registry", "", "");
            // Only Begin's new state is kept; its effects are not run.
            var editing = reduce.Invoke(DLEditSettingsReducer.mkDLEditState).Invoke(DLEditSettingsAction.NewBegin("handle-1", config)).Item1;
            var sent = new List<DLEditSettingsAction>();
            // Only the cancel's effects are run, with a dispatch that records.
            foreach (var effect in reduce.Invoke(editing).Invoke(DLEditSettingsAction.NewCaptureFingerprints(DLCaptureFingerprintsAction.CancelFingerprintsCapture)).Item2)
                effect.run.Invoke(FuncConvert.FromAction((DLEditSettingsAction action) => sent.Add(action)));
            // The only action sent navigates back to the edit page.
            Assert.Equal(new[] { DLEditSettingsAction.NewNavigate(DLEditSettingsView.DLViewEnrollEdit) }, sent);
        }
    }
}
