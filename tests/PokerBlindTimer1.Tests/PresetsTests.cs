/*
 * Exercises the presets pivot, where three checkable save slots each hold a name and a saved copy
 * of the settings, and Save, Load and Clear act on the checked slot. Save and Act both start by
 * tapping the presets pivot header, so every action begins on a fresh visit to that pivot. An
 * action that is carried out returns the pivot to settings, and one that is refused puts its
 * reason in lblPresetsInstruct. Checked and Enabled read their controls straight from the current
 * page through FindName, without going through Shown.
 */
using System.Windows.Controls;
using Xunit;

namespace PokerBlindTimer1.Tests
{
    public class PresetsTests : PhoneTest
    {
        /// <summary>
        /// Checks the slot, types its name and taps Save, so the slot keeps whatever the settings
        /// pivot holds at that moment.
        /// </summary>
        private void Save(int slot, string name)
        {
            Phone.Tap("BlindsPresets");
            Phone.Tap("chbxPreset" + slot);
            Phone.Type("preset" + slot + "Name", name);
            Phone.Tap("btnPresetSave");
        }

        private void Act(int slot, string button)
        {
            Phone.Tap("BlindsPresets");
            Phone.Tap("chbxPreset" + slot);
            Phone.Tap(button);
        }

        private T Control<T>(string name) => (T)Phone.Frame.Content.FindName(name);

        [Fact]
        public void LoadRestoresTheSavedSettings()
        {
            // The blind time is 2:30, and 19 steps on the levels wheel from 1 give a max level of
            // 20, so level 20's blind boxes are in use.
            Pick("tbxBlindMins", 2);
            Pick("tbxBlindSecs", 30);
            Pick("tbxMaxLevel", 19);
            Phone.Type("tbxSmBlindLevel1", "25");
            Phone.Type("tbxBgBlindLevel1", "50");
            Phone.Type("tbxSmBlindLevel20", "5000");
            Phone.Type("tbxBgBlindLevel20", "10000");
            Save(2, "Friday game");
            Assert.Equal("settings", Shown("pivot"));

            // Every value is changed before the load, so each assertion below passes only if Load
            // wrote it back; here one step on the levels wheel gives 2, not 20.
            Pick("tbxBlindMins", 1);
            Pick("tbxBlindSecs", 1);
            Pick("tbxMaxLevel", 1);
            Phone.Type("tbxSmBlindLevel1", "1");
            Phone.Type("tbxBgBlindLevel1", "2");
            Phone.Type("tbxSmBlindLevel20", "3");
            Phone.Type("tbxBgBlindLevel20", "4");
            Phone.Tap("BlindsPresets");
            // The slot's name is still shown after the settings change, because the saved copy is
            // kept apart from the live boxes.
            Assert.Equal("Friday game", Shown("preset2Name"));
            Act(2, "btnPresetLoad");

            Assert.Equal("settings", Shown("pivot"));
            Assert.Equal("2", Shown("tbxBlindMins"));
            Assert.Equal("30", Shown("tbxBlindSecs"));
            Assert.Equal("20", Shown("tbxMaxLevel"));
            Assert.Equal("25", Shown("tbxSmBlindLevel1"));
            Assert.Equal("50", Shown("tbxBgBlindLevel1"));
            Assert.Equal("5000", Shown("tbxSmBlindLevel20"));
            Assert.Equal("10000", Shown("tbxBgBlindLevel20"));
        }

        [Fact]
        public void ClearFreesTheSlot()
        {
            // With every slot empty, Load would be disabled.
            Save(1, "Saturday");
            Save(3, "Sunday");
            // Clear on a used slot is carried out, so the pivot returns to settings.
            Act(3, "btnPresetClear");
            Assert.Equal("settings", Shown("pivot"));

            // Slot 3 is now empty, so Load is refused with the used-slot message and the slot's
            // name box is blank.
            Act(3, "btnPresetLoad");
            Assert.Equal("Select a used Save Slot", Shown("lblPresetsInstruct"));
            Assert.Equal("", Shown("preset3Name"));
            // The refused Load left slot 3 checked on the presets pivot, so typing a name and
            // tapping Save is enough to reuse the slot.
            Phone.Type("preset3Name", "Monday");
            Phone.Tap("btnPresetSave");
            Assert.Equal("settings", Shown("pivot"));
            Phone.Tap("BlindsPresets");
            Assert.Equal("Monday", Shown("preset3Name"));
        }

        [Fact]
        public void ActionsSayWhyTheyCannotBeDone()
        {
            Phone.Tap("BlindsPresets");
            // No slot is checked yet, so Save asks for both a slot and a name.
            Phone.Tap("btnPresetSave");
            Assert.Equal("Select a Save slot and add a name to continue", Shown("lblPresetsInstruct"));
            // Slot 1 is checked but the name is empty.
            Save(1, "");
            Assert.Equal("Enter a Name to save", Shown("lblPresetsInstruct"));
            // Slot 1 is still checked from the refused Save, so typing a name and saving now
            // succeeds.
            Phone.Type("preset1Name", "Friday game");
            Phone.Tap("btnPresetSave");

            // Saving over a used slot is refused, and the name below shows the first save was
            // kept.
            Save(1, "Friday again");
            Assert.Equal("Save slot used, clear first", Shown("lblPresetsInstruct"));
            // Going to settings and back leaves no slot checked, which is why Load and Clear below
            // meet no checked slot.
            Phone.Tap("BlindsSettings");
            Phone.Tap("BlindsPresets");
            Assert.Equal("Friday game", Shown("preset1Name"));
            Phone.Tap("btnPresetLoad");
            Assert.Equal("Select a Save slot and then an action to continue", Shown("lblPresetsInstruct"));
            Phone.Tap("BlindsSettings");
            Phone.Tap("BlindsPresets");
            Phone.Tap("btnPresetClear");
            Assert.Equal("Select a Save slot and then an action to continue", Shown("lblPresetsInstruct"));
        }

        [Fact]
        public void CheckingASlotUnchecksTheOthers()
        {
            Phone.Tap("BlindsPresets");
            // Slot 1 is checked first so the next tap can show it being cleared; the last tap
            // shows an earlier slot can be checked again.
            Phone.Tap("chbxPreset1");
            Phone.Tap("chbxPreset2");
            Assert.Equal(new bool?[] { false, true, false }, Checked());
            Phone.Tap("chbxPreset3");
            Assert.Equal(new bool?[] { false, false, true }, Checked());
            Phone.Tap("chbxPreset1");
            Assert.Equal(new bool?[] { true, false, false }, Checked());
        }

        /// <summary>
        /// Values in slot order 1, 2, 3, matching the arrays asserted above.
        /// </summary>
        private bool?[] Checked() => new[]
        {
            Control<CheckBox>("chbxPreset1").IsChecked,
            Control<CheckBox>("chbxPreset2").IsChecked,
            Control<CheckBox>("chbxPreset3").IsChecked,
        };

        [Fact]
        public void EachVisitEnablesTheActionsThatTheSlotsAllow()
        {
            Phone.Tap("BlindsPresets");
            // With no slot used, only Save is enabled: Load and Clear have nothing to act on.
            Assert.Equal(new[] { true, false, false }, Enabled());

            Save(1, "One");
            Save(2, "Two");
            Save(3, "Three");
            // With all three slots used, a new visit disables Save and enables Load and Clear.
            Phone.Tap("BlindsPresets");
            Assert.Equal(new[] { false, true, true }, Enabled());
        }

        /// <summary>
        /// Values in button order Save, Load, Clear.
        /// </summary>
        private bool[] Enabled() => new[]
        {
            Control<Button>("btnPresetSave").IsEnabled,
            Control<Button>("btnPresetLoad").IsEnabled,
            Control<Button>("btnPresetClear").IsEnabled,
        };
    }
}
