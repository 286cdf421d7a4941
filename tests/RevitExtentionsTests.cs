/*
 * Covers four add-in features. It checks the text of a radiator symbol record and the failure
 * preprocessor that chooses between continuing and rolling back. It checks how a family symbol's
 * parameters classify a virtual grid and how grouped instances are found within a space. It also
 * covers the network licence gate, which needs initialized shared storage and a configured licence
 * server before it runs a tool.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using FennoVex.Revit.Extentions.Calculate.Heating;
using FennoVex.Revit.Extentions.Forms;
using FennoVex.Revit.Extentions.InsertElements.VirtualGrid;
using FennoVex.Revit.Extentions.InsertElements.VirtualGrid.Grouping;
using FennoVex.Revit.Extentions.Licencing;
using FennoVex.Revit.NetworkLicense.SoftwarePotentialTools;
using FennoVex.Revit.NetworkLicense.SoftwarePotentialTools.Forms;
using Xunit;
using static FennoVex.Revit.Extentions.InsertElements.VirtualGrid.GlobalParametersVG;

namespace FennoVex.Tests
{
    public class RevitExtentionsTests
    {
        [Fact]
        public void RadiatorSymbolInfoTextNamesSymbolPowerAndLength()
        {
            var symbol = new Document().AddElement(new FamilySymbol());
            // The symbol is the first element added to a new Document, which gives the expected id
            // 1.
            Assert.Equal("symbolId=1;Power=1500;Length=2", new RadiatorSymbolInfo(symbol, 1500, 2).ToString());
        }

        [Fact]
        public void FailuresRollBackOnlyAfterThreeAttemptsOrOnCannotMakeType()
        {
            var other = new FailureMessageAccessor(new FailureDefinitionId(Guid.NewGuid()));
            var swallower = new CantReplaceWarningSwallower();

            // A message with two resolution types still lets processing continue.
            Assert.Equal(FailureProcessingResult.Continue, swallower.PreprocessFailures(
                new FailuresAccessor().AddMessage(other, FailureResolutionType.DeleteElements, FailureResolutionType.Default)));
            // A third resolution type on the same message is the point at which rollback is
            // chosen.
            Assert.Equal(FailureProcessingResult.ProceedWithRollBack, swallower.PreprocessFailures(
                new FailuresAccessor().AddMessage(other, FailureResolutionType.Default, FailureResolutionType.DeleteElements, FailureResolutionType.SkipElements)));
            // A CannotMakeTypeCB message forces rollback even though neither message carries
            // resolution types.
            Assert.Equal(FailureProcessingResult.ProceedWithRollBack, swallower.PreprocessFailures(
                new FailuresAccessor().AddMessage(other).AddMessage(new FailureMessageAccessor(BuiltInFailures.FamilyFailures.CannotMakeTypeCB))));
        }

        [Fact]
        public void GridTypeIsReadFromTheSymbolsParameters()
        {
            var doc = new Document();
            // Each call adds a fresh symbol carrying one named parameter and its value.
            FamilySymbol Symbol(string name, string value) => (FamilySymbol)doc.AddElement(new FamilySymbol()).AddParameter(name, value);

            Assert.Equal(VirtualGridType.Supply, VirtualGridTypeUtilities.GetGridType(Symbol(VirtualGridClassificationTypeParameter, VirtualGridSubComponentParameterValueSupply)));
            Assert.Equal(VirtualGridType.Return, VirtualGridTypeUtilities.GetGridType(Symbol(VirtualGridClassificationTypeParameter, VirtualGridSubComponentParameterValueReturn)));
            Assert.Equal(VirtualGridType.Sprinkler, VirtualGridTypeUtilities.GetGridType(Symbol(VirtualGridSubComponentParameter, VirtualGridSubComponentParameterValueSprinkler)));
            // A sprinkler value under the classification parameter is not recognised and falls
            // back to Return, the same result a null symbol gives; Sprinkler comes only from the
            // sub-component parameter.
            Assert.Equal(VirtualGridType.Return, VirtualGridTypeUtilities.GetGridType(Symbol(VirtualGridClassificationTypeParameter, VirtualGridSubComponentParameterValueSprinkler)));
            Assert.Equal(VirtualGridType.Return, VirtualGridTypeUtilities.GetGridType(null));
        }

        [Fact]
        public void GroupElementsAreTheInstancesOfThatGroupInThatSpace()
        {
            var doc = new Document();
            var symbol = doc.AddElement(new FamilySymbol());
            var space = doc.AddElement(new Space());
            var otherSpace = doc.AddElement(new Space());
            // Each instance carries its group id in the VirtualGridGroupIdParameter parameter.
            FamilyInstance Instance(Space s, string group) => (FamilyInstance)doc.AddElement(new FamilyInstance(symbol, s)).AddParameter(VirtualGridGroupIdParameter, group);
            var a = Instance(space, "G1");
            Instance(space, "G2");
            Instance(otherSpace, "G1");
            // This instance has no space and no group parameter, so the lookup must skip it
            // without failing.
            doc.AddElement(new FamilyInstance(symbol, null));
            var b = Instance(space, "G1");

            IGroupingManager manager = new VirtualGridGroupingManager();
            // Only a and b share both the space and G1, and they come back in the order they were
            // added.
            Assert.Equal(new[] { a, b }, manager.GetGroupElementsVG(space, "G1"));
            Assert.Empty(manager.GetGroupElementsVG(space, ""));
            Assert.Empty(manager.GetGroupElementsVG(null, "G1"));
        }

        [Fact]
        public void ProtectedToolsNeedInitializedStorageAndALicence()
        {
            // The shared storage folder is removed so the test starts with licensing
            // uninitialized.
            if (Directory.Exists(Hellper.SharedLicenseStorageFolder))
                Directory.Delete(Hellper.SharedLicenseStorageFolder, true);
            var messages = new List<string>();
            bool ran = false;

            Assert.Throws<InvalidOperationException>(() => LicencingManager.CheckInitalized());
            Assert.False(Hellper.LaunchProtectedToolNL(() => ran = true, messages.Add));
            // The single report names the storage folder that is missing.
            Assert.Contains(Hellper.SharedLicenseStorageFolder, messages.Single());

            LicencingManager.InitalizeSharedStorage();
            LicencingManager.CheckInitalized();

            var dialog = new ConfigurationDialog();
            // The Shown handler fills the only text box and clicks the accept button, so the
            // dialog closes with a result and no user is needed.
            dialog.Shown += (s, e) =>
            {
                dialog.Controls.OfType<TextBox>().Single().Text = "licences.test.invalid";
                ((Button)dialog.AcceptButton).PerformClick();
            };
            Assert.True(dialog.ShowDialog());

            // A configured but unreachable server still blocks the tool: the action does not run
            // and the last message names the server and says it refused.
            Assert.False(Hellper.LaunchProtectedToolNL(() => ran = true, messages.Add));
            Assert.False(ran);
            Assert.Contains("licences.test.invalid", messages.Last());
            Assert.Contains("refused", messages.Last());
        }
    }
}
