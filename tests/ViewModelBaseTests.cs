/*
 * Checks that the view model bases from the two aliased assemblies report a changed Model through
 * PropertyChanged and report a failed initialization through InitializationCompleted. Each
 * assembly gets a string-model subclass and a subclass whose Initialize throws, and Check runs
 * both kinds through reflection.
 */
extern alias Encrypter;
extern alias Radar;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>The view model bases of GDesktopFilesEncrypter and GoogleRadar.</summary>
    public class ViewModelBaseTests
    {
        private class EncrypterText : Encrypter::GDesktopFilesEncrypter.ViewModel.ViewModelBase<string>
        {
            public EncrypterText() : base("a") { }
            public string Nothing { get { return null; } }
        }

        private class RadarText : Radar::GoogleRadar.ViewModel.ViewModelBase<string>
        {
            public RadarText() : base("a") { }
            public string Nothing { get { return null; } }
        }

        private class EncrypterFailing : Encrypter::GDesktopFilesEncrypter.ViewModel.ViewModelBase
        {
            protected override void Initialize()
            {
                throw new InvalidOperationException();
            }
        }

        private class RadarFailing : Radar::GoogleRadar.ViewModel.ViewModelBase
        {
            protected override void Initialize()
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>A new model raises Model's change (Nothing stays null); a late handler still hears of the failed initialization.</summary>
        private static void Check(INotifyPropertyChanged model, object failing)
        {
            var changed = new List<string>();
            model.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            // The two bases are unrelated types, so Model is found by name on the runtime type.
            PropertyInfo property = model.GetType().GetProperty("Model");
            property.SetValue(model, "b", null);
            // The list must hold exactly one entry, so setting Model raises no change for any
            // other property.
            Assert.Equal(new[] { "Model" }, changed);
            property.SetValue(model, null, null);
            // With Model set to null, the base is expected to hash to 0.
            Assert.Equal(0, model.GetHashCode());

            Thread.Sleep(500); // initialization has ended before the handler is added
            AsyncCompletedEventArgs result = null;
            // The result is asserted right after this call with no wait, so adding the handler
            // must itself raise the already-finished result.
            failing.GetType().GetEvent("InitializationCompleted").AddEventHandler(failing, new AsyncCompletedEventHandler((s, e) => result = e));
            // GetBaseException reaches the thrown InvalidOperationException even if the reported
            // error wraps it.
            Assert.IsType<InvalidOperationException>(result.Error.GetBaseException());
        }

        [Fact]
        public void ModelChangesAndInitializationAreReported()
        {
            Check(new EncrypterText(), new EncrypterFailing());
            Check(new RadarText(), new RadarFailing());
        }
    }
}
