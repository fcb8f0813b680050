/*
 * Resets the Lighting control and the stored lighting profile to a fixed preset chosen by
 * MainPage's profile index, for indices 1 to 5. Each branch first sets the on-screen widgets to a
 * known state: the effect combo box, the radio buttons of the chosen effect, the wave and ripple
 * pattern combos, and the R, G and B value controls of all nine effect panels. It then checks the
 * customize-effect setting, which is read once before the switch. Unless that setting equals 2,
 * the branch writes the preset to the profile through IniHelper and sends it to the device through
 * Interface.setEffect as a one-element EffectModeData array. When the setting is 0 it also calls
 * Customize_Effect.CEDefault.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Convert = System.Convert;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace StrixKB
{
	/// <summary>
	/// Lighting.xaml 的互動邏輯
	/// </summary>
	public partial class Lighting : UserControl
	{
		
		/// <summary>
		/// Loads the preset for MainPage.getInstance().iProfileIndex. The switch has no default
		/// branch, so any index outside 1 to 5 (0, 6, a negative value) leaves the controls, the
		/// profile and the device untouched. Because every branch writes to WPF controls, the
		/// method has to run on the thread that owns this UserControl.
		/// </summary>
		public void LoadDefault()
		{
			// Read once, before the switch, and compared with 2 and 0 in every branch. A value of
			// 2 skips the profile writes and the setEffect call, so only the on-screen controls
			// change. A value of 0 does everything and also calls CEDefault. Any other value, such
			// as 1, writes and sends the preset but leaves CEDefault uncalled.
			int bAutoCE = Convert.ToInt32(IniHelper.getInstance().getCEProfile("Profile", "Customize Effect"));
			// The null is replaced on the next line by a one-element array. Every setEffect call
			// takes the whole array, but only element 0 is ever filled.
			EffectModeData[] tEMD = null;
			tEMD = new EffectModeData[1];
            // Fields that a branch does not set keep whatever the EffectModeData constructor gives
            // them. Profile 1 in particular sets only speed, selected effect and lightness.
            tEMD[0] = new EffectModeData();
			// The profile index is read at call time, so callers must update iProfileIndex on
			// MainPage before calling LoadDefault, or the previous profile's preset is reloaded.
			switch (MainPage.getInstance().iProfileIndex)
			{
				// Game preset: effect combo index 2, red (255, 0, 0) in every colour panel, and
				// effect 2 sent with speed 2 and lightness 100.
				case 1:
					//Game
					this.cbEffect.SelectedIndex = 2;
					// Setting IsChecked on a WPF RadioButton raises its Checked event when the
					// value changes and unchecks the other buttons in its group. Unlike the colour
					// controls below, no flag is raised around these writes.
					this.RBtnColorCycleBrightness_100.IsChecked = true;
					this.RbtnSpeedMedium_ColorCycle.IsChecked = true;
					// Each canvas is emptied before its pattern combo is set to 4. LineBrushSlider
					// and LineBrushSlider_Ripple run only after both combos hold 4, so both see
					// the new selection.
					this.PatternWaveCanvas.Children.Clear();
					this.cbColorPattern_Wave.SelectedIndex = 4;//Rainbow
					this.PatternRippleCanvas.Children.Clear();
					this.cbColorPattern_Ripple.SelectedIndex = 4;//Rainbow
					LineBrushSlider();
					LineBrushSlider_Ripple();
					//Static
					this.ucColorR_Static.bDoNotTriggerTextChange = true; this.ucColorG_Static.bDoNotTriggerTextChange = true; this.ucColorB_Static.bDoNotTriggerTextChange = true;
					// Every colour panel follows the same three steps. First
					// bDoNotTriggerTextChange is set true on the R, G and B controls, then the
					// three setValue calls run, then the flag goes back to false. Dropping the
					// first step lets each setValue run with the flag false; dropping the last
					// leaves the flag true for every later change to that control.
					this.ucColorR_Static.setValue(255);
					this.ucColorG_Static.setValue(0);
					this.ucColorB_Static.setValue(0);
					this.ucColorR_Static.bDoNotTriggerTextChange = false; this.ucColorG_Static.bDoNotTriggerTextChange = false; this.ucColorB_Static.bDoNotTriggerTextChange = false;
					//Breathing
					this.ucColorR_Breathing.bDoNotTriggerTextChange = true; this.ucColorG_Breathing.bDoNotTriggerTextChange = true; this.ucColorB_Breathing.bDoNotTriggerTextChange = true;
					// Breathing receives the same red as Static. In this branch all nine panels,
					// down to RainDrop, hold 255, 0, 0.
					this.ucColorR_Breathing.setValue(255);
					this.ucColorG_Breathing.setValue(0);
					this.ucColorB_Breathing.setValue(0);
					this.ucColorR_Breathing.bDoNotTriggerTextChange = false; this.ucColorG_Breathing.bDoNotTriggerTextChange = false; this.ucColorB_Breathing.bDoNotTriggerTextChange = false;
					//Wave
					this.ucColorR_Wave.bDoNotTriggerTextChange = true; this.ucColorG_Wave.bDoNotTriggerTextChange = true; this.ucColorB_Wave.bDoNotTriggerTextChange = true;
					this.ucColorR_Wave.setValue(255);
					this.ucColorG_Wave.setValue(0);
					this.ucColorB_Wave.setValue(0);
					this.ucColorR_Wave.bDoNotTriggerTextChange = false; this.ucColorG_Wave.bDoNotTriggerTextChange = false; this.ucColorB_Wave.bDoNotTriggerTextChange = false;
					//Ripple
					this.ucColorR_Ripple.bDoNotTriggerTextChange = true; this.ucColorG_Ripple.bDoNotTriggerTextChange = true; this.ucColorB_Ripple.bDoNotTriggerTextChange = true;
					this.ucColorR_Ripple.setValue(255);
					this.ucColorG_Ripple.setValue(0);
					this.ucColorB_Ripple.setValue(0);
					this.ucColorR_Ripple.bDoNotTriggerTextChange = false; this.ucColorG_Ripple.bDoNotTriggerTextChange = false; this.ucColorB_Ripple.bDoNotTriggerTextChange = false;
					//Reactive
					this.ucColorR_Reactive.bDoNotTriggerTextChange = true; this.ucColorG_Reactive.bDoNotTriggerTextChange = true; this.ucColorB_Reactive.bDoNotTriggerTextChange = true;
					// Reactive follows the same flag-set-reset pattern. Only the values passed to
					// setValue differ between branches.
					this.ucColorR_Reactive.setValue(255);
					this.ucColorG_Reactive.setValue(0);
					this.ucColorB_Reactive.setValue(0);
					this.ucColorR_Reactive.bDoNotTriggerTextChange = false; this.ucColorG_Reactive.bDoNotTriggerTextChange = false; this.ucColorB_Reactive.bDoNotTriggerTextChange = false; 
					//StarryNight
					this.ucColorR_StarryNight.bDoNotTriggerTextChange = true; this.ucColorG_StarryNight.bDoNotTriggerTextChange = true; this.ucColorB_StarryNight.bDoNotTriggerTextChange = true;
					this.ucColorR_StarryNight.setValue(255);
					this.ucColorG_StarryNight.setValue(0);
					this.ucColorB_StarryNight.setValue(0);
					this.ucColorR_StarryNight.bDoNotTriggerTextChange = false; this.ucColorG_StarryNight.bDoNotTriggerTextChange = false; this.ucColorB_StarryNight.bDoNotTriggerTextChange = false; 
					//Quicksand
					this.ucColorR_Quicksand.bDoNotTriggerTextChange = true; this.ucColorG_Quicksand.bDoNotTriggerTextChange = true; this.ucColorB_Quicksand.bDoNotTriggerTextChange = true;
					this.ucColorR_Quicksand.setValue(255);
					this.ucColorG_Quicksand.setValue(0);
					this.ucColorB_Quicksand.setValue(0);
					this.ucColorR_Quicksand.bDoNotTriggerTextChange = false; this.ucColorG_Quicksand.bDoNotTriggerTextChange = false; this.ucColorB_Quicksand.bDoNotTriggerTextChange = false; 
					//Current
					this.ucColorR_Current.bDoNotTriggerTextChange = true; this.ucColorG_Current.bDoNotTriggerTextChange = true; this.ucColorB_Current.bDoNotTriggerTextChange = true;
					this.ucColorR_Current.setValue(255);
					this.ucColorG_Current.setValue(0);
					this.ucColorB_Current.setValue(0);
					this.ucColorR_Current.bDoNotTriggerTextChange = false; this.ucColorG_Current.bDoNotTriggerTextChange = false; this.ucColorB_Current.bDoNotTriggerTextChange = false;
					//RainDrop
					this.ucColorR_RainDrop.bDoNotTriggerTextChange = true; this.ucColorG_RainDrop.bDoNotTriggerTextChange = true; this.ucColorB_RainDrop.bDoNotTriggerTextChange = true;
					this.ucColorR_RainDrop.setValue(255);
					this.ucColorG_RainDrop.setValue(0);
					this.ucColorB_RainDrop.setValue(0);
					this.ucColorR_RainDrop.bDoNotTriggerTextChange = false; this.ucColorG_RainDrop.bDoNotTriggerTextChange = false; this.ucColorB_RainDrop.bDoNotTriggerTextChange = false; 
					// The preset is persisted and sent only when the setting is not 2. The ini
					// writes come before setEffect, so if the device call throws, the profile
					// already holds the new values.
					if (bAutoCE != 2)
					{
						//Lighting Effect
						IniHelper.getInstance().setProfile("Lighting", "Effect", "2");
						// Speed "2" and Lightness "100" are written to the profile here and match
						// byteSpeed 2 and byteLightness 100 set on the struct just below.
						IniHelper.getInstance().setProfile("Lighting", "Speed", "2");
						IniHelper.getInstance().setProfile("Lighting", "Lightness", "100");
						IniHelper.getInstance().setProfile("Lighting", "RandColor", "0");
						// Direction and Width are written as "0" here, whereas the other four
						// presets write "255".
						IniHelper.getInstance().setProfile("Lighting", "Direction", "0");
						IniHelper.getInstance().setProfile("Lighting", "Width", "0");
						// This branch fills byteSpeed, whereas branches 2 to 4 fill iSpeed.
						// Convert.ToByte(2) yields the byte 2 for byteSelectedEffect.
						tEMD[0].byteSpeed = 2; tEMD[0].byteSelectedEffect = Convert.ToByte(2);
						tEMD[0].byteLightness = 100;
                        // The first argument and byteSelectedEffect carry the same number, 2,
                        // which was also written to the Lighting Effect key and matches the combo
                        // index set at the top of the branch.
                        Interface.getInstance().setEffect(2, tEMD);
					}
					// Runs after setEffect, so CEDefault is always the last step. When the setting
					// is 2 neither block runs, and when it is 1 only the first one does.
					if (bAutoCE == 0)//Customize Effect Disable
					{
						Customize_Effect.getInstance().CEDefault();
					}
					break;
				// MMORPG preset: effect combo index 6, magenta (255, 0, 255) in all nine colour
				// panels, and effect 6 sent to the device with colour 227, 0, 170.
				case 2:
					//MMORPG
					this.cbEffect.SelectedIndex = 6;
					// These four radio buttons put the StarryNight panel into sky off, single
					// stars, full brightness and medium duration.
					this.RbtnOff_SkyStarryNight.IsChecked = true;
					this.RbtnSingle_StarsStarryNight.IsChecked = true;
					this.RBtnStarryNightBrightness_100.IsChecked = true;
					this.RbtnSpeedMedium_DURATION_StarryNight.IsChecked = true;
					// Same pattern-combo reset as in the Game branch. Both combos end on index 4
					// in every branch.
					this.PatternWaveCanvas.Children.Clear();
					this.cbColorPattern_Wave.SelectedIndex = 4;//Rainbow
					this.PatternRippleCanvas.Children.Clear();
					this.cbColorPattern_Ripple.SelectedIndex = 4;//Rainbow
					LineBrushSlider();
					LineBrushSlider_Ripple();
					//Static
					this.ucColorR_Static.bDoNotTriggerTextChange = true; this.ucColorG_Static.bDoNotTriggerTextChange = true; this.ucColorB_Static.bDoNotTriggerTextChange = true;
					this.ucColorR_Static.setValue(255);
					this.ucColorG_Static.setValue(0);
					// Blue is 255 here, where the Game branch used 0. The same 255, 0, 255 goes to
					// every panel below.
					this.ucColorB_Static.setValue(255);
					this.ucColorR_Static.bDoNotTriggerTextChange = false; this.ucColorG_Static.bDoNotTriggerTextChange = false; this.ucColorB_Static.bDoNotTriggerTextChange = false;
					//Breathing
					this.ucColorR_Breathing.bDoNotTriggerTextChange = true; this.ucColorG_Breathing.bDoNotTriggerTextChange = true; this.ucColorB_Breathing.bDoNotTriggerTextChange = true;
					this.ucColorR_Breathing.setValue(255);
					this.ucColorG_Breathing.setValue(0);
					this.ucColorB_Breathing.setValue(255);
					this.ucColorR_Breathing.bDoNotTriggerTextChange = false; this.ucColorG_Breathing.bDoNotTriggerTextChange = false; this.ucColorB_Breathing.bDoNotTriggerTextChange = false;
					//Wave
					this.ucColorR_Wave.bDoNotTriggerTextChange = true; this.ucColorG_Wave.bDoNotTriggerTextChange = true; this.ucColorB_Wave.bDoNotTriggerTextChange = true;
					this.ucColorR_Wave.setValue(255);
					this.ucColorG_Wave.setValue(0);
					this.ucColorB_Wave.setValue(255);
					this.ucColorR_Wave.bDoNotTriggerTextChange = false; this.ucColorG_Wave.bDoNotTriggerTextChange = false; this.ucColorB_Wave.bDoNotTriggerTextChange = false;
					//Ripple
					this.ucColorR_Ripple.bDoNotTriggerTextChange = true; this.ucColorG_Ripple.bDoNotTriggerTextChange = true; this.ucColorB_Ripple.bDoNotTriggerTextChange = true;
					this.ucColorR_Ripple.setValue(255);
					this.ucColorG_Ripple.setValue(0);
					this.ucColorB_Ripple.setValue(255);
					this.ucColorR_Ripple.bDoNotTriggerTextChange = false; this.ucColorG_Ripple.bDoNotTriggerTextChange = false; this.ucColorB_Ripple.bDoNotTriggerTextChange = false;
					//Reactive
					this.ucColorR_Reactive.bDoNotTriggerTextChange = true; this.ucColorG_Reactive.bDoNotTriggerTextChange = true; this.ucColorB_Reactive.bDoNotTriggerTextChange = true; 
					this.ucColorR_Reactive.setValue(255);
					this.ucColorG_Reactive.setValue(0);
					this.ucColorB_Reactive.setValue(255);
					this.ucColorR_Reactive.bDoNotTriggerTextChange = false; this.ucColorG_Reactive.bDoNotTriggerTextChange = false; this.ucColorB_Reactive.bDoNotTriggerTextChange = false; 
					//StarryNight
					this.ucColorR_StarryNight.bDoNotTriggerTextChange = true; this.ucColorG_StarryNight.bDoNotTriggerTextChange = true; this.ucColorB_StarryNight.bDoNotTriggerTextChange = true; 
					// The StarryNight controls receive 255, 0, 255, which is not the 227, 0, 170
					// that the profile and the device get further down.
					this.ucColorR_StarryNight.setValue(255);
					this.ucColorG_StarryNight.setValue(0);
					this.ucColorB_StarryNight.setValue(255);
					this.ucColorR_StarryNight.bDoNotTriggerTextChange = false; this.ucColorG_StarryNight.bDoNotTriggerTextChange = false; this.ucColorB_StarryNight.bDoNotTriggerTextChange = false;
					//Quicksand
					this.ucColorR_Quicksand.bDoNotTriggerTextChange = true; this.ucColorG_Quicksand.bDoNotTriggerTextChange = true; this.ucColorB_Quicksand.bDoNotTriggerTextChange = true;
					this.ucColorR_Quicksand.setValue(255);
					this.ucColorG_Quicksand.setValue(0);
					this.ucColorB_Quicksand.setValue(255);
					this.ucColorR_Quicksand.bDoNotTriggerTextChange = false; this.ucColorG_Quicksand.bDoNotTriggerTextChange = false; this.ucColorB_Quicksand.bDoNotTriggerTextChange = false; 
					//Current
					this.ucColorR_Current.bDoNotTriggerTextChange = true; this.ucColorG_Current.bDoNotTriggerTextChange = true; this.ucColorB_Current.bDoNotTriggerTextChange = true; 
					this.ucColorR_Current.setValue(255);
					this.ucColorG_Current.setValue(0);
					this.ucColorB_Current.setValue(255);
					this.ucColorR_Current.bDoNotTriggerTextChange = false; this.ucColorG_Current.bDoNotTriggerTextChange = false; this.ucColorB_Current.bDoNotTriggerTextChange = false; 
					//RainDrop
					this.ucColorR_RainDrop.bDoNotTriggerTextChange = true; this.ucColorG_RainDrop.bDoNotTriggerTextChange = true; this.ucColorB_RainDrop.bDoNotTriggerTextChange = true; 
					this.ucColorR_RainDrop.setValue(255);
					this.ucColorG_RainDrop.setValue(0);
					this.ucColorB_RainDrop.setValue(255);
					this.ucColorR_RainDrop.bDoNotTriggerTextChange = false; this.ucColorG_RainDrop.bDoNotTriggerTextChange = false; this.ucColorB_RainDrop.bDoNotTriggerTextChange = false; 
					// Everything up to here runs whatever the setting is. Only the struct filling,
					// ini writes and device call are guarded.
					if (bAutoCE != 2)
					{
						//Lighting Effect
						tEMD[0].iSpeed = 1;
						// Lightness 100 matches the Lightness key written below. iSpeed 1 matches
						// the Speed key "1".
						tEMD[0].byteLightness = 100;
						tEMD[0].byteRandColor = 0;
						// Direction and Width go to the device as 255 and are written to the
						// profile as "255".
						tEMD[0].byteDirection = 255;
						tEMD[0].byteWidth = 255;
						// byteSingleDouble goes to the device as 0, while the StarryNight Single
						// key below is written as "1".
						tEMD[0].byteSingleDouble = 0;
						// The background is black; Convert.ToByte(0x0) is 0 for each channel.
						tEMD[0].byteBackgroundR = Convert.ToByte(0x0);
						tEMD[0].byteBackgroundG = Convert.ToByte(0x0);
						tEMD[0].byteBackgroundB = Convert.ToByte(0x0);
						// byteColorLevel1 is indexed 0, 1, 2 for R, G, B, matching the ColorR,
						// ColorG and ColorB keys written below with the same 227, 0, 170. The
						// EffectModeData constructor must supply this array with at least three
						// entries, or these writes throw.
						tEMD[0].byteColorLevel1[0] = Convert.ToByte(227);
						tEMD[0].byteColorLevel1[1] = Convert.ToByte(0);
						tEMD[0].byteColorLevel1[2] = Convert.ToByte(170);
						// The Lighting Effect key is set to 6, the same number as the combo index
						// and the setEffect argument.
						IniHelper.getInstance().setProfile("Lighting", "Effect", "6");
						//StarryNight Color
						IniHelper.getInstance().setProfile("StarryNight", "ColorR", "227");
						IniHelper.getInstance().setProfile("StarryNight", "ColorG", "0");
						IniHelper.getInstance().setProfile("StarryNight", "ColorB", "170");
						IniHelper.getInstance().setProfile("StarryNight", "Single", "1");//Single
						// The profile Speed is "1", equal to iSpeed in this branch.
						IniHelper.getInstance().setProfile("Lighting", "Speed", "1");
						IniHelper.getInstance().setProfile("Lighting", "Lightness", "100");
						//Lighting Affect
						IniHelper.getInstance().setProfile("Lighting", "RandColor", "0");
						IniHelper.getInstance().setProfile("Lighting", "Direction", "255");
						IniHelper.getInstance().setProfile("Lighting", "Width", "255");
						// byteSelectedEffect is assigned only now, just before the call, and
						// matches its first argument 6.
						tEMD[0].byteSelectedEffect = Convert.ToByte(6);//Star
                        Interface.getInstance().setEffect(6, tEMD);
					}
					if (bAutoCE == 0)//Customize Effect Disable
					{
						// Runs only for setting 0, after the device already has the StarryNight
						// preset.
						Customize_Effect.getInstance().CEDefault();
					}
					break;
				// Streaming preset: effect combo index 8, blue (0, 0, 255) in every panel, and the
				// Current effect sent to the device in the same blue.
				case 3:
                    //Streaming
					this.cbEffect.SelectedIndex = 8;
					// These four radio buttons give the Current panel the same settings the
					// StarryNight branch gave its panel: sky off, single, brightness 100 and
					// medium duration.
					this.RbtnOff_SkyCurrent.IsChecked = true;
					this.RbtnSingle_StarsCurrent.IsChecked = true;
					this.RBtnCurrentBrightness_100.IsChecked = true;
					this.RbtnSpeedMedium_DURATION_Current.IsChecked = true;
					this.PatternWaveCanvas.Children.Clear();
					this.cbColorPattern_Wave.SelectedIndex = 4;//Rainbow
					this.PatternRippleCanvas.Children.Clear();
					this.cbColorPattern_Ripple.SelectedIndex = 4;//Rainbow
					LineBrushSlider();
					LineBrushSlider_Ripple();
					//Static
					this.ucColorR_Static.bDoNotTriggerTextChange = true; this.ucColorG_Static.bDoNotTriggerTextChange = true; this.ucColorB_Static.bDoNotTriggerTextChange = true;
					// Red and green are 0 and blue 255 for all nine panels in this branch.
					this.ucColorR_Static.setValue(0);
					this.ucColorG_Static.setValue(0);
					this.ucColorB_Static.setValue(255);
					this.ucColorR_Static.bDoNotTriggerTextChange = false; this.ucColorG_Static.bDoNotTriggerTextChange = false; this.ucColorB_Static.bDoNotTriggerTextChange = false;
					//Breathing
					this.ucColorR_Breathing.bDoNotTriggerTextChange = true; this.ucColorG_Breathing.bDoNotTriggerTextChange = true; this.ucColorB_Breathing.bDoNotTriggerTextChange = true;
					this.ucColorR_Breathing.setValue(0);
					this.ucColorG_Breathing.setValue(0);
					this.ucColorB_Breathing.setValue(255);
					this.ucColorR_Breathing.bDoNotTriggerTextChange = false; this.ucColorG_Breathing.bDoNotTriggerTextChange = false; this.ucColorB_Breathing.bDoNotTriggerTextChange = false;
					//Wave
					this.ucColorR_Wave.bDoNotTriggerTextChange = true; this.ucColorG_Wave.bDoNotTriggerTextChange = true; this.ucColorB_Wave.bDoNotTriggerTextChange = true;
					this.ucColorR_Wave.setValue(0);
					this.ucColorG_Wave.setValue(0);
					this.ucColorB_Wave.setValue(255);
					this.ucColorR_Wave.bDoNotTriggerTextChange = false; this.ucColorG_Wave.bDoNotTriggerTextChange = false; this.ucColorB_Wave.bDoNotTriggerTextChange = false;
					//Ripple
					this.ucColorR_Ripple.bDoNotTriggerTextChange = true; this.ucColorG_Ripple.bDoNotTriggerTextChange = true; this.ucColorB_Ripple.bDoNotTriggerTextChange = true;
					this.ucColorR_Ripple.setValue(0);
					this.ucColorG_Ripple.setValue(0);
					this.ucColorB_Ripple.setValue(255);
					this.ucColorR_Ripple.bDoNotTriggerTextChange = false; this.ucColorG_Ripple.bDoNotTriggerTextChange = false; this.ucColorB_Ripple.bDoNotTriggerTextChange = false;
					//Reactive
					this.ucColorR_Reactive.bDoNotTriggerTextChange = true; this.ucColorG_Reactive.bDoNotTriggerTextChange = true; this.ucColorB_Reactive.bDoNotTriggerTextChange = true; 
					this.ucColorR_Reactive.setValue(0);
					this.ucColorG_Reactive.setValue(0);
					this.ucColorB_Reactive.setValue(255);
					this.ucColorR_Reactive.bDoNotTriggerTextChange = false; this.ucColorG_Reactive.bDoNotTriggerTextChange = false; this.ucColorB_Reactive.bDoNotTriggerTextChange = false; 
					//StarryNight
					this.ucColorR_StarryNight.bDoNotTriggerTextChange = true; this.ucColorG_StarryNight.bDoNotTriggerTextChange = true; this.ucColorB_StarryNight.bDoNotTriggerTextChange = true; 
					this.ucColorR_StarryNight.setValue(0);
					this.ucColorG_StarryNight.setValue(0);
					this.ucColorB_StarryNight.setValue(255);
					this.ucColorR_StarryNight.bDoNotTriggerTextChange = false; this.ucColorG_StarryNight.bDoNotTriggerTextChange = false; this.ucColorB_StarryNight.bDoNotTriggerTextChange = false;
					//Quicksand
					this.ucColorR_Quicksand.bDoNotTriggerTextChange = true; this.ucColorG_Quicksand.bDoNotTriggerTextChange = true; this.ucColorB_Quicksand.bDoNotTriggerTextChange = true;
					this.ucColorR_Quicksand.setValue(0);
					this.ucColorG_Quicksand.setValue(0);
					this.ucColorB_Quicksand.setValue(255);
					this.ucColorR_Quicksand.bDoNotTriggerTextChange = false; this.ucColorG_Quicksand.bDoNotTriggerTextChange = false; this.ucColorB_Quicksand.bDoNotTriggerTextChange = false; 
					//Current
					this.ucColorR_Current.bDoNotTriggerTextChange = true; this.ucColorG_Current.bDoNotTriggerTextChange = true; this.ucColorB_Current.bDoNotTriggerTextChange = true; 
					// The Current controls receive the same 0, 0, 255 that goes to the device and
					// to the Current section keys below.
					this.ucColorR_Current.setValue(0);
					this.ucColorG_Current.setValue(0);
					this.ucColorB_Current.setValue(255);
					this.ucColorR_Current.bDoNotTriggerTextChange = false; this.ucColorG_Current.bDoNotTriggerTextChange = false; this.ucColorB_Current.bDoNotTriggerTextChange = false; 
					//RainDrop
					this.ucColorR_RainDrop.bDoNotTriggerTextChange = true; this.ucColorG_RainDrop.bDoNotTriggerTextChange = true; this.ucColorB_RainDrop.bDoNotTriggerTextChange = true; 
					this.ucColorR_RainDrop.setValue(0);
					this.ucColorG_RainDrop.setValue(0);
					this.ucColorB_RainDrop.setValue(255);
					this.ucColorR_RainDrop.bDoNotTriggerTextChange = false; this.ucColorG_RainDrop.bDoNotTriggerTextChange = false; this.ucColorB_RainDrop.bDoNotTriggerTextChange = false; 
					if (bAutoCE != 2)
					{
						//Lighting Effect
						tEMD[0].iSpeed = 4;
						tEMD[0].byteLightness = 100;
						tEMD[0].byteRandColor = 0;
						tEMD[0].byteDirection = 255;
						tEMD[0].byteWidth = 255;
						tEMD[0].byteSingleDouble = 0;
						tEMD[0].byteBackgroundR = Convert.ToByte(0x0);
						tEMD[0].byteBackgroundG = Convert.ToByte(0x0);
						tEMD[0].byteBackgroundB = Convert.ToByte(0x0);
						// Same colour layout as in the MMORPG branch: index 0 red, 1 green, 2
						// blue, here giving 0, 0, 255.
						tEMD[0].byteColorLevel1[0] = Convert.ToByte(0);
						tEMD[0].byteColorLevel1[1] = Convert.ToByte(0);
						tEMD[0].byteColorLevel1[2] = Convert.ToByte(255);
						IniHelper.getInstance().setProfile("Lighting", "Effect", "8");
						// The colour and Single keys go to the "Current" section, while speed,
						// lightness, direction and width stay in the shared "Lighting" section.
						IniHelper.getInstance().setProfile("Current", "ColorR", "0");
						IniHelper.getInstance().setProfile("Current", "ColorG", "0");
						IniHelper.getInstance().setProfile("Current", "ColorB", "255");
						IniHelper.getInstance().setProfile("Current", "Single", "1");//Single
						IniHelper.getInstance().setProfile("Lighting", "Speed", "1");
						IniHelper.getInstance().setProfile("Lighting", "Lightness", "100");
						IniHelper.getInstance().setProfile("Lighting", "RandColor", "0");
						IniHelper.getInstance().setProfile("Lighting", "Direction", "255");
						IniHelper.getInstance().setProfile("Lighting", "Width", "255");
						// The combo index, the Effect key, byteSelectedEffect and the setEffect
						// argument all carry 8 in this branch.
						tEMD[0].byteSelectedEffect = Convert.ToByte(8);//Streaming
                        Interface.getInstance().setEffect(8, tEMD);
					}
					if (bAutoCE == 0)//Customize Effect Disable
					{
						Customize_Effect.getInstance().CEDefault();
					}
					break;
				// Lucky Star preset: effect combo index 9, green (0, 255, 0) in every panel, and
				// the RainDrop effect sent in the same green.
				case 4:
					//Lucky Star
					this.cbEffect.SelectedIndex = 9;
					// The RainDrop panel's radio buttons get the same sky-off, single,
					// full-brightness, medium-duration settings as the two branches above.
					this.RbtnOff_SkyRainDrop.IsChecked = true;
					this.RbtnSingle_StarsRainDrop.IsChecked = true;
					this.RBtnRainDropBrightness_100.IsChecked = true;
					this.RbtnSpeedMedium_DURATION_RainDrop.IsChecked = true;
					this.PatternWaveCanvas.Children.Clear();
					this.cbColorPattern_Wave.SelectedIndex = 4;//Rainbow
					this.PatternRippleCanvas.Children.Clear();
					this.cbColorPattern_Ripple.SelectedIndex = 4;//Rainbow
					LineBrushSlider();
					LineBrushSlider_Ripple();
					//Static
					this.ucColorR_Static.bDoNotTriggerTextChange = true; this.ucColorG_Static.bDoNotTriggerTextChange = true; this.ucColorB_Static.bDoNotTriggerTextChange = true;
					// Green 255 with red and blue 0 for all nine panels.
					this.ucColorR_Static.setValue(0);
					this.ucColorG_Static.setValue(255);
					this.ucColorB_Static.setValue(0);
					this.ucColorR_Static.bDoNotTriggerTextChange = false; this.ucColorG_Static.bDoNotTriggerTextChange = false; this.ucColorB_Static.bDoNotTriggerTextChange = false;
					//Breathing
					this.ucColorR_Breathing.bDoNotTriggerTextChange = true; this.ucColorG_Breathing.bDoNotTriggerTextChange = true; this.ucColorB_Breathing.bDoNotTriggerTextChange = true;
					this.ucColorR_Breathing.setValue(0);
					this.ucColorG_Breathing.setValue(255);
					this.ucColorB_Breathing.setValue(0);
					this.ucColorR_Breathing.bDoNotTriggerTextChange = false; this.ucColorG_Breathing.bDoNotTriggerTextChange = false; this.ucColorB_Breathing.bDoNotTriggerTextChange = false;
					//Wave
					this.ucColorR_Wave.bDoNotTriggerTextChange = true; this.ucColorG_Wave.bDoNotTriggerTextChange = true; this.ucColorB_Wave.bDoNotTriggerTextChange = true;
					this.ucColorR_Wave.setValue(0);
					this.ucColorG_Wave.setValue(255);
					this.ucColorB_Wave.setValue(0);
					this.ucColorR_Wave.bDoNotTriggerTextChange = false; this.ucColorG_Wave.bDoNotTriggerTextChange = false; this.ucColorB_Wave.bDoNotTriggerTextChange = false;
					//Ripple
					this.ucColorR_Ripple.bDoNotTriggerTextChange = true; this.ucColorG_Ripple.bDoNotTriggerTextChange = true; this.ucColorB_Ripple.bDoNotTriggerTextChange = true;
					this.ucColorR_Ripple.setValue(0);
					this.ucColorG_Ripple.setValue(255);
					this.ucColorB_Ripple.setValue(0);
					this.ucColorR_Ripple.bDoNotTriggerTextChange = false; this.ucColorG_Ripple.bDoNotTriggerTextChange = false; this.ucColorB_Ripple.bDoNotTriggerTextChange = false;
					//Reactive
					this.ucColorR_Reactive.bDoNotTriggerTextChange = true; this.ucColorG_Reactive.bDoNotTriggerTextChange = true; this.ucColorB_Reactive.bDoNotTriggerTextChange = true; 
					this.ucColorR_Reactive.setValue(0);
					this.ucColorG_Reactive.setValue(255);
					this.ucColorB_Reactive.setValue(0);
					this.ucColorR_Reactive.bDoNotTriggerTextChange = false; this.ucColorG_Reactive.bDoNotTriggerTextChange = false; this.ucColorB_Reactive.bDoNotTriggerTextChange = false; 
					//StarryNight
					this.ucColorR_StarryNight.bDoNotTriggerTextChange = true; this.ucColorG_StarryNight.bDoNotTriggerTextChange = true; this.ucColorB_StarryNight.bDoNotTriggerTextChange = true; 
					this.ucColorR_StarryNight.setValue(0);
					this.ucColorG_StarryNight.setValue(255);
					this.ucColorB_StarryNight.setValue(0);
					this.ucColorR_StarryNight.bDoNotTriggerTextChange = false; this.ucColorG_StarryNight.bDoNotTriggerTextChange = false; this.ucColorB_StarryNight.bDoNotTriggerTextChange = false;
					//Quicksand
					this.ucColorR_Quicksand.bDoNotTriggerTextChange = true; this.ucColorG_Quicksand.bDoNotTriggerTextChange = true; this.ucColorB_Quicksand.bDoNotTriggerTextChange = true;
					this.ucColorR_Quicksand.setValue(0);
					this.ucColorG_Quicksand.setValue(255);
					this.ucColorB_Quicksand.setValue(0);
					this.ucColorR_Quicksand.bDoNotTriggerTextChange = false; this.ucColorG_Quicksand.bDoNotTriggerTextChange = false; this.ucColorB_Quicksand.bDoNotTriggerTextChange = false; 
					//Current
					this.ucColorR_Current.bDoNotTriggerTextChange = true; this.ucColorG_Current.bDoNotTriggerTextChange = true; this.ucColorB_Current.bDoNotTriggerTextChange = true; 
					this.ucColorR_Current.setValue(0);
					this.ucColorG_Current.setValue(255);
					this.ucColorB_Current.setValue(0);
					this.ucColorR_Current.bDoNotTriggerTextChange = false; this.ucColorG_Current.bDoNotTriggerTextChange = false; this.ucColorB_Current.bDoNotTriggerTextChange = false; 
					//RainDrop
					this.ucColorR_RainDrop.bDoNotTriggerTextChange = true; this.ucColorG_RainDrop.bDoNotTriggerTextChange = true; this.ucColorB_RainDrop.bDoNotTriggerTextChange = true; 
					this.ucColorR_RainDrop.setValue(0);
					this.ucColorG_RainDrop.setValue(255);
					this.ucColorB_RainDrop.setValue(0);
					this.ucColorR_RainDrop.bDoNotTriggerTextChange = false; this.ucColorG_RainDrop.bDoNotTriggerTextChange = false; this.ucColorB_RainDrop.bDoNotTriggerTextChange = false; 
					if (bAutoCE != 2)
					{
						//Lighting Effect
						tEMD[0].iSpeed = 8;
						tEMD[0].byteLightness = 100;
						tEMD[0].byteRandColor = 0;
						tEMD[0].byteDirection = 255;
						tEMD[0].byteWidth = 255;
						tEMD[0].byteSingleDouble = 0;
						tEMD[0].byteBackgroundR = Convert.ToByte(0x0);
						tEMD[0].byteBackgroundG = Convert.ToByte(0x0);
						tEMD[0].byteBackgroundB = Convert.ToByte(0x0);
						// The device colour 0, 255, 0 equals the colour loaded into the RainDrop
						// controls above.
						tEMD[0].byteColorLevel1[0] = Convert.ToByte(0);
						tEMD[0].byteColorLevel1[1] = Convert.ToByte(255);
						tEMD[0].byteColorLevel1[2] = Convert.ToByte(0);
						IniHelper.getInstance().setProfile("Lighting", "Effect", "9");
						// This section is spelled "Rain Drop", with a space, unlike "StarryNight"
						// and "Current". Code reading these keys back must use the same spelling.
						IniHelper.getInstance().setProfile("Rain Drop", "ColorR", "0");
						IniHelper.getInstance().setProfile("Rain Drop", "ColorG", "255");
						IniHelper.getInstance().setProfile("Rain Drop", "ColorB", "0");
						IniHelper.getInstance().setProfile("Rain Drop", "Single", "1");//Single
						IniHelper.getInstance().setProfile("Lighting", "Speed", "1");
						IniHelper.getInstance().setProfile("Lighting", "Lightness", "100");
						IniHelper.getInstance().setProfile("Lighting", "RandColor", "0");
						IniHelper.getInstance().setProfile("Lighting", "Direction", "255");
						IniHelper.getInstance().setProfile("Lighting", "Width", "255");
						// This branch sets byteSelectedEffect to 9 to match the setEffect
						// argument.
						tEMD[0].byteSelectedEffect = Convert.ToByte(9);
						Interface.getInstance().setEffect(9, tEMD);
					}
					if (bAutoCE == 0)//Customize Effect Disable
					{
						Customize_Effect.getInstance().CEDefault();
					}
					break;
				// Entertainment preset: effect combo index 4, yellow (255, 255, 0) in every panel,
				// and a reactive colour of 170, 224, 0 sent to the device.
				case 5:
					//Entertainment
					this.cbEffect.SelectedIndex = 4;
					// The Reactive panel has three radio settings, single, brightness 100 and
					// medium duration, and no sky option.
					this.RbtnSingle_Reactive.IsChecked = true;
					this.RBtnReactiveBrightness_100.IsChecked = true;
					this.RbtnSpeedMedium_DURATION_Reactive.IsChecked = true;
					this.PatternWaveCanvas.Children.Clear();
					this.cbColorPattern_Wave.SelectedIndex = 4;//Rainbow
					this.PatternRippleCanvas.Children.Clear();
					this.cbColorPattern_Ripple.SelectedIndex = 4;//Rainbow
					LineBrushSlider();
					LineBrushSlider_Ripple();
					//Static
					this.ucColorR_Static.bDoNotTriggerTextChange = true; this.ucColorG_Static.bDoNotTriggerTextChange = true; this.ucColorB_Static.bDoNotTriggerTextChange = true;
					// All nine panels receive 255, 255, 0 in this branch.
					this.ucColorR_Static.setValue(255);
					this.ucColorG_Static.setValue(255);
					this.ucColorB_Static.setValue(0);
					this.ucColorR_Static.bDoNotTriggerTextChange = false; this.ucColorG_Static.bDoNotTriggerTextChange = false; this.ucColorB_Static.bDoNotTriggerTextChange = false;
					//Breathing
					this.ucColorR_Breathing.bDoNotTriggerTextChange = true; this.ucColorG_Breathing.bDoNotTriggerTextChange = true; this.ucColorB_Breathing.bDoNotTriggerTextChange = true;
					this.ucColorR_Breathing.setValue(255);
					this.ucColorG_Breathing.setValue(255);
					this.ucColorB_Breathing.setValue(0);
					this.ucColorR_Breathing.bDoNotTriggerTextChange = false; this.ucColorG_Breathing.bDoNotTriggerTextChange = false; this.ucColorB_Breathing.bDoNotTriggerTextChange = false;
					//Wave
					this.ucColorR_Wave.bDoNotTriggerTextChange = true; this.ucColorG_Wave.bDoNotTriggerTextChange = true; this.ucColorB_Wave.bDoNotTriggerTextChange = true;
					this.ucColorR_Wave.setValue(255);
					this.ucColorG_Wave.setValue(255);
					this.ucColorB_Wave.setValue(0);
					this.ucColorR_Wave.bDoNotTriggerTextChange = false; this.ucColorG_Wave.bDoNotTriggerTextChange = false; this.ucColorB_Wave.bDoNotTriggerTextChange = false;
					//Ripple
					this.ucColorR_Ripple.bDoNotTriggerTextChange = true; this.ucColorG_Ripple.bDoNotTriggerTextChange = true; this.ucColorB_Ripple.bDoNotTriggerTextChange = true;
					this.ucColorR_Ripple.setValue(255);
					this.ucColorG_Ripple.setValue(255);
					this.ucColorB_Ripple.setValue(0);
					this.ucColorR_Ripple.bDoNotTriggerTextChange = false; this.ucColorG_Ripple.bDoNotTriggerTextChange = false; this.ucColorB_Ripple.bDoNotTriggerTextChange = false;
					//Reactive
					this.ucColorR_Reactive.bDoNotTriggerTextChange = true; this.ucColorG_Reactive.bDoNotTriggerTextChange = true; this.ucColorB_Reactive.bDoNotTriggerTextChange = true; 
					this.ucColorR_Reactive.setValue(255);
					this.ucColorG_Reactive.setValue(255);
					this.ucColorB_Reactive.setValue(0);
					this.ucColorR_Reactive.bDoNotTriggerTextChange = false; this.ucColorG_Reactive.bDoNotTriggerTextChange = false; this.ucColorB_Reactive.bDoNotTriggerTextChange = false; 
					//StarryNight
					this.ucColorR_StarryNight.bDoNotTriggerTextChange = true; this.ucColorG_StarryNight.bDoNotTriggerTextChange = true; this.ucColorB_StarryNight.bDoNotTriggerTextChange = true; 
					this.ucColorR_StarryNight.setValue(255);
					this.ucColorG_StarryNight.setValue(255);
					this.ucColorB_StarryNight.setValue(0);
					this.ucColorR_StarryNight.bDoNotTriggerTextChange = false; this.ucColorG_StarryNight.bDoNotTriggerTextChange = false; this.ucColorB_StarryNight.bDoNotTriggerTextChange = false;
					//Quicksand
					this.ucColorR_Quicksand.bDoNotTriggerTextChange = true; this.ucColorG_Quicksand.bDoNotTriggerTextChange = true; this.ucColorB_Quicksand.bDoNotTriggerTextChange = true;
					this.ucColorR_Quicksand.setValue(255);
					this.ucColorG_Quicksand.setValue(255);
					this.ucColorB_Quicksand.setValue(0);
					this.ucColorR_Quicksand.bDoNotTriggerTextChange = false; this.ucColorG_Quicksand.bDoNotTriggerTextChange = false; this.ucColorB_Quicksand.bDoNotTriggerTextChange = false; 
					//Current
					this.ucColorR_Current.bDoNotTriggerTextChange = true; this.ucColorG_Current.bDoNotTriggerTextChange = true; this.ucColorB_Current.bDoNotTriggerTextChange = true; 
					this.ucColorR_Current.setValue(255);
					this.ucColorG_Current.setValue(255);
					this.ucColorB_Current.setValue(0);
					this.ucColorR_Current.bDoNotTriggerTextChange = false; this.ucColorG_Current.bDoNotTriggerTextChange = false; this.ucColorB_Current.bDoNotTriggerTextChange = false; 
					//RainDrop
					this.ucColorR_RainDrop.bDoNotTriggerTextChange = true; this.ucColorG_RainDrop.bDoNotTriggerTextChange = true; this.ucColorB_RainDrop.bDoNotTriggerTextChange = true; 
					this.ucColorR_RainDrop.setValue(255);
					this.ucColorG_RainDrop.setValue(255);
					this.ucColorB_RainDrop.setValue(0);
					this.ucColorR_RainDrop.bDoNotTriggerTextChange = false; this.ucColorG_RainDrop.bDoNotTriggerTextChange = false; this.ucColorB_RainDrop.bDoNotTriggerTextChange = false; 
					//Lighting Effect
					tEMD[0].iSpeed = 1;
					tEMD[0].byteLightness = 100;
					tEMD[0].byteDirection = 255;
					tEMD[0].byteWidth = 255;
					// The reactive colour goes in byteColorR, byteColorG and byteColorB rather
					// than byteColorLevel1. The same 170, 224, 0 is written to the Reactive
					// section below.
					tEMD[0].byteColorR = Convert.ToByte(170);
					tEMD[0].byteColorG = Convert.ToByte(224);
					tEMD[0].byteColorB = Convert.ToByte(0);
					if (bAutoCE != 2)
					{
						//Lighting Effect
						IniHelper.getInstance().setProfile("Lighting", "Effect", "4");
						//Lighting Color
						IniHelper.getInstance().setProfile("Reactive", "colorR", "170");
						// The keys in the Reactive section are spelled with a lower-case c
						// ("colorR", "colorG", "colorB"), unlike the ColorR-style keys in the
						// other sections.
						IniHelper.getInstance().setProfile("Reactive", "colorG", "224");
						IniHelper.getInstance().setProfile("Reactive", "colorB", "0");
						//Single
						IniHelper.getInstance().setProfile("Reactive", "Single", "1");
						IniHelper.getInstance().setProfile("Lighting", "Speed", "1");
						IniHelper.getInstance().setProfile("Lighting", "Lightness", "100");
						IniHelper.getInstance().setProfile("Lighting", "RandColor", "0");
						IniHelper.getInstance().setProfile("Lighting", "Direction", "255");
						IniHelper.getInstance().setProfile("Lighting", "Width", "255");
						// byteSelectedEffect and the setEffect argument both carry 3 in this
						// branch.
						tEMD[0].byteSelectedEffect = Convert.ToByte(3);//Reactive
                        Interface.getInstance().setEffect(3, tEMD);
					}
					if (bAutoCE == 0)//Customize Effect Disable
					{
						// As in the other branches, CEDefault runs last and only when the setting
						// is 0.
						Customize_Effect.getInstance().CEDefault();
					}
					break;
			}
			
		}
	}
}
