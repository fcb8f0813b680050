/*
 * Loads a fixed colour preset for the lighting page, chosen by the profile index exposed by the
 * object that MainPage.getInstance() returns. ProfileInitial branches on that index for the values
 * 1 to 5. Each branch writes red, green and blue bytes into the colour arrays held by m_setting,
 * then paints the matching swatch controls with brushes built from the same literal values. The
 * arrays and the controls are both state of this Lighting control, so the two halves of a branch
 * must carry matching numbers. An index outside 1 to 5 matches no case and leaves the settings and
 * the controls as they were.
 */
namespace StrixKB
{
    public partial class Lighting : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// Overwrites the breathing, reactive, starry night, quicksand, current and rain drop
        /// colour settings with the preset for the active profile. It fills the arrays in place by
        /// element assignment, so any other holder of a reference to the same m_setting arrays sees
        /// the new bytes at once. Each array needs at least three elements, or the first write past
        /// its end throws IndexOutOfRangeException. The method sets properties of WPF controls, so
        /// it has to run on the thread that owns this control's dispatcher.
        /// </summary>
        private void ProfileInitial()
        {
            // The index is read once, when the switch starts. There is no default branch, so 0,
            // negative values or anything above 5 skip the switch without touching m_setting or
            // any brush, and the previous colours stay in effect.
            switch (MainPage.getInstance().iProfileIndex)
            {
                // Profile 1 uses the base triple (0xff, 0x00, 0x00) for the single breathing
                // colour, the single reactive colour and the three sky colours. The other slots
                // mostly take values shared by every profile, apart from the rain drop pair
                // further down.
                case 1:
                    // Indices 0, 1 and 2 of every colour array hold red, green and blue, in the
                    // same order as the arguments of Color.FromRgb below. For example, the bytes
                    // 0xff, 0x00, 0x00 written here reappear as FromRgb(0xff, 0x00, 0x00) on the
                    // breathing swatch.
                    m_setting.BreathingColor_Single[0] = 0xff;
                    m_setting.BreathingColor_Single[1] = 0x00;
                    m_setting.BreathingColor_Single[2] = 0x00;
                    // The first colour of the two-colour breathing mode is (0xff, 0x00, 0x00) in
                    // all five profiles, so here it happens to equal the single colour. In
                    // profiles 2 to 5 the two differ.
                    m_setting.BreathingColor_Double01[0] = 0xff;
                    m_setting.BreathingColor_Double01[1] = 0x00;
                    m_setting.BreathingColor_Double01[2] = 0x00;
                    // The second breathing colour is (0xff, 0x00, 0xff), which is 255, 0, 255 in
                    // decimal, in every branch.
                    m_setting.BreathingColor_Double02[0] = 0xff;
                    m_setting.BreathingColor_Double02[1] = 0x00;
                    m_setting.BreathingColor_Double02[2] = 0xff;
                    // The single breathing swatch is updated through Fill, while the two-colour
                    // swatches use Background. Nothing copies the array into the brush, so these
                    // literals must be edited together with the BreathingColor_Single bytes above,
                    // or the swatch and the stored setting drift apart.
                    this.RecSingleColor_Breathing.Fill =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0x00
                                )
                            );
                    // A new SolidColorBrush is made on each call and replaces the previous one.
                    // Color.FromRgb sets alpha to 255, so the swatch is fully opaque.
                    this.RbtnDoubleColor01_Breathing.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0x00
                                )
                            );
                    // This mirrors BreathingColor_Double02 byte for byte: 0xff, 0x00, 0xff.
                    this.RbtnDoubleColor02_Breathing.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );


                    // The reactive colours repeat the breathing preset exactly. The single colour
                    // is the profile base (0xff, 0x00, 0x00), and the pair is (0xff, 0x00, 0x00)
                    // and (0xff, 0x00, 0xff).
                    m_setting.ReactiveColor_Single[0] = 0xff;
                    m_setting.ReactiveColor_Single[1] = 0x00;
                    m_setting.ReactiveColor_Single[2] = 0x00;
                    m_setting.ReactiveColor_Double01[0] = 0xff;
                    m_setting.ReactiveColor_Double01[1] = 0x00;
                    m_setting.ReactiveColor_Double01[2] = 0x00;

                    // The second reactive colour stays (0xff, 0x00, 0xff) in every profile, like
                    // its breathing counterpart.
                    m_setting.ReactiveColor_Double02[0] = 0xff;
                    m_setting.ReactiveColor_Double02[1] = 0x00;
                    m_setting.ReactiveColor_Double02[2] = 0xff;

                    // The reactive single swatch is another Fill target. Its three bytes must
                    // track ReactiveColor_Single.
                    this.RecSingleColor_Reactive.Fill =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0x00
                                )
                            );

                    // This paints the first reactive pair button with the same (0xff, 0x00, 0x00)
                    // stored in ReactiveColor_Double01.
                    this.RbtnDoubleColor01_Reactive.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                       (byte)0xff,
                                       (byte)0x00,
                                       (byte)0x00
                                       )
                            );



                    // This paints the second reactive pair button to match ReactiveColor_Double02.
                    this.RbtnDoubleColor02_Reactive.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );



                    // The starry night group takes the profile base as its sky colour. The star
                    // colours do not depend on the profile, except where noted for rain drop.
                    m_setting.StarryNight_Sky[0] = 0xff;
                    m_setting.StarryNight_Sky[1] = 0x00;
                    m_setting.StarryNight_Sky[2] = 0x00;
                    // The single star colour is (0xf4, 0x00, 0xc0), that is 244, 0, 192, and it is
                    // written identically in all five profiles for starry night, current and rain
                    // drop.
                    m_setting.StarryNight_Stars_Single[0] = 0xf4;
                    m_setting.StarryNight_Stars_Single[1] = 0x00;
                    m_setting.StarryNight_Stars_Single[2] = 0xc0;
                    // The two-colour star pair for starry night is (0xff, 0x00, 0x00) and (0xff,
                    // 0x00, 0xff) in every profile.
                    m_setting.StarryNight_Stars_Double01[0] = 0xff;
                    m_setting.StarryNight_Stars_Double01[1] = 0x00;
                    m_setting.StarryNight_Stars_Double01[2] = 0x00;
                    m_setting.StarryNight_Stars_Double02[0] = 0xff;
                    m_setting.StarryNight_Stars_Double02[1] = 0x00;
                    m_setting.StarryNight_Stars_Double02[2] = 0xff;

                    // The sky swatch is a button whose Background carries the sky triple, here
                    // (0xff, 0x00, 0x00), the same as StarryNight_Sky.
                    this.RbtnSingleColor_StarsStarryNight_Sky.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0x00
                                )
                            );

                    // The star swatch shows (0xf4, 0x00, 0xc0). Changing StarryNight_Stars_Single
                    // without changing these three literals would leave the button showing the old
                    // colour.
                    this.RbtnSingleColor_StarsStarryNight_Stars.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xf4,
                                (byte)0x00,
                                (byte)0xc0
                                )
                            );


                    // This is the first star pair button for starry night. It matches
                    // StarryNight_Stars_Double01 at (0xff, 0x00, 0x00).
                    this.RbtnDoubleColor01_StarsStarryNight.Background =
                        new System.Windows.Media.SolidColorBrush(
                             System.Windows.Media.Color.FromRgb(
                                        (byte)0xff,
                                        (byte)0x00,
                                        (byte)0x00
                                        )
                            );

                    // This is the second star pair button for starry night. It matches
                    // StarryNight_Stars_Double02 at (0xff, 0x00, 0xff).
                    this.RbtnDoubleColor02_StarsStarryNight.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );



                    // There are six quicksand colours, and every profile writes the same eighteen
                    // bytes to them. This method assigns no brush for quicksand, so no control is
                    // repainted for these values here.
                    m_setting.QuicksandColor01[0] = 0xff;
                    m_setting.QuicksandColor01[1] = 0x00;
                    m_setting.QuicksandColor01[2] = 0x10;
                    // The second quicksand colour is (0xe8, 0x00, 0xff), which is 232, 0, 255 in
                    // decimal.
                    m_setting.QuicksandColor02[0] = 0xe8;
                    m_setting.QuicksandColor02[1] = 0x00;
                    m_setting.QuicksandColor02[2] = 0xff;
                    // The third quicksand colour is (0x00, 0x02, 0xff): green is 2, not 0.
                    m_setting.QuicksandColor03[0] = 0x00;
                    m_setting.QuicksandColor03[1] = 0x02;
                    m_setting.QuicksandColor03[2] = 0xff;
                    // The fourth is (0x00, 0xff, 0xf9) and the fifth is (0x00, 0xff, 0x08), that
                    // is 0, 255, 249 and 0, 255, 8.
                    m_setting.QuicksandColor04[0] = 0x00;
                    m_setting.QuicksandColor04[1] = 0xff;
                    m_setting.QuicksandColor04[2] = 0xf9;
                    m_setting.QuicksandColor05[0] = 0x00;
                    m_setting.QuicksandColor05[1] = 0xff;
                    m_setting.QuicksandColor05[2] = 0x08;
                    // The sixth quicksand colour is (0xe9, 0xff, 0x00), that is 233, 255, 0. It
                    // closes the set of six triples.
                    m_setting.QuicksandColor06[0] = 0xe9;
                    m_setting.QuicksandColor06[1] = 0xff;
                    m_setting.QuicksandColor06[2] = 0x00;


                    // The current group repeats the starry night layout: the profile base as sky,
                    // (0xf4, 0x00, 0xc0) as single star, and the (0xff, 0x00, 0x00) / (0xff, 0x00,
                    // 0xff) star pair.
                    m_setting.Current_Sky[0] = 0xff;
                    m_setting.Current_Sky[1] = 0x00;
                    m_setting.Current_Sky[2] = 0x00;
                    m_setting.Current_Stars_Single[0] = 0xf4;
                    m_setting.Current_Stars_Single[1] = 0x00;
                    m_setting.Current_Stars_Single[2] = 0xc0;
                    // The current star pair is (0xff, 0x00, 0x00) and then (0xff, 0x00, 0xff), the
                    // same as the starry night pair in this profile.
                    m_setting.Current_Stars_Double01[0] = 0xff;
                    m_setting.Current_Stars_Double01[1] = 0x00;
                    m_setting.Current_Stars_Double01[2] = 0x00;
                    m_setting.Current_Stars_Double02[0] = 0xff;
                    m_setting.Current_Stars_Double02[1] = 0x00;
                    m_setting.Current_Stars_Double02[2] = 0xff;



                    // The current sky button gets the base triple (0xff, 0x00, 0x00), mirroring
                    // Current_Sky.
                    this.RbtnSingleColor_StarsCurrent_Sky.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0x00
                                )
                            );

                    // The current single star button gets (0xf4, 0x00, 0xc0), mirroring
                    // Current_Stars_Single.
                    this.RbtnSingleColor_StarsCurrent_Stars.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xf4,
                                (byte)0x00,
                                (byte)0xc0
                                )
                            );


                    // The current star pair button 01 gets (0xff, 0x00, 0x00).
                    this.RbtnDoubleColor01_StarsCurrent.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0x00
                                )
                            );


                    // The current star pair button 02 gets (0xff, 0x00, 0xff).
                    this.RbtnDoubleColor02_StarsCurrent.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );



                    // The rain drop group uses the same base sky and single star colour as the
                    // other star groups. In this profile only, its two-colour pair is set apart
                    // from the shared pair.
                    m_setting.RainDrop_Sky[0] = 0xff;
                    m_setting.RainDrop_Sky[1] = 0x00;
                    m_setting.RainDrop_Sky[2] = 0x00;
                    m_setting.RainDrop_Stars_Single[0] = 0xf4;
                    m_setting.RainDrop_Stars_Single[1] = 0x00;
                    m_setting.RainDrop_Stars_Single[2] = 0xc0;
                    // Profile 1 gives the first rain drop star colour (0xe3, 0x00, 0xaa), that is
                    // 227, 0, 170, where profiles 2 to 5 write (0xff, 0x00, 0x00).
                    m_setting.RainDrop_Stars_Double01[0] = 0xe3;
                    m_setting.RainDrop_Stars_Double01[1] = 0x00;
                    m_setting.RainDrop_Stars_Double01[2] = 0xaa;
                    // The second rain drop star colour here is (0xe3, 0xaa, 0x00), that is 227,
                    // 170, 0, where profiles 2 to 5 write (0xff, 0x00, 0xff).
                    m_setting.RainDrop_Stars_Double02[0] = 0xe3;
                    m_setting.RainDrop_Stars_Double02[1] = 0xaa;
                    m_setting.RainDrop_Stars_Double02[2] = 0x00;

                    // The rain drop sky button shows the profile base (0xff, 0x00, 0x00).
                    this.RbtnSingleColor_StarsRainDrop_Sky.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0x00
                                )
                            );

                    // The rain drop single star button shows the shared (0xf4, 0x00, 0xc0).
                    this.RbtnSingleColor_StarsRainDrop_Stars.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xf4,
                                (byte)0x00,
                                (byte)0xc0
                                )
                            );


                    // This button carries the profile 1 specific (0xe3, 0x00, 0xaa). It must stay
                    // in step with RainDrop_Stars_Double01 above.
                    this.RbtnDoubleColor01_StarsRainDrop.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xe3,
                                (byte)0x00,
                                (byte)0xaa
                                )
                            );



                    // This button carries (0xe3, 0xaa, 0x00) to match RainDrop_Stars_Double02 in
                    // this profile.
                    this.RbtnDoubleColor02_StarsRainDrop.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xe3,
                                (byte)0xaa,
                                (byte)0x00
                                )
                            );

                    // C# does not allow control to fall from one non-empty case section into the
                    // next, so every branch ends with break. Removing one stops the file
                    // compiling.
                    break;

                // Profile 2 uses the base triple (0xff, 0x00, 0xff). That equals the second colour
                // of every two-colour pair, so in this profile the single colours and those second
                // colours are identical.
                case 2:
                    // The single breathing colour becomes (0xff, 0x00, 0xff). Only the blue byte
                    // differs from profile 1, 0xff instead of 0x00.
                    m_setting.BreathingColor_Single[0] = 0xff;
                    m_setting.BreathingColor_Single[1] = 0x00;
                    m_setting.BreathingColor_Single[2] = 0xff;
                    // The breathing pair keeps the shared values (0xff, 0x00, 0x00) and (0xff,
                    // 0x00, 0xff), unchanged from profile 1.
                    m_setting.BreathingColor_Double01[0] = 0xff;
                    m_setting.BreathingColor_Double01[1] = 0x00;
                    m_setting.BreathingColor_Double01[2] = 0x00;
                    m_setting.BreathingColor_Double02[0] = 0xff;
                    m_setting.BreathingColor_Double02[1] = 0x00;
                    m_setting.BreathingColor_Double02[2] = 0xff;
                    // The single breathing swatch is repainted with (0xff, 0x00, 0xff) so it
                    // matches the bytes just stored.
                    this.RecSingleColor_Breathing.Fill =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );
                    // The first breathing pair swatch gets the same (0xff, 0x00, 0x00) as in every
                    // profile.
                    this.RbtnDoubleColor01_Breathing.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0x00
                                )
                            );
                    // The second breathing pair swatch gets (0xff, 0x00, 0xff). In this profile it
                    // looks the same as the single swatch.
                    this.RbtnDoubleColor02_Breathing.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );


                    // The reactive single colour follows the profile base (0xff, 0x00, 0xff). The
                    // reactive pair bytes below stay the shared ones.
                    m_setting.ReactiveColor_Single[0] = 0xff;
                    m_setting.ReactiveColor_Single[1] = 0x00;
                    m_setting.ReactiveColor_Single[2] = 0xff;
                    m_setting.ReactiveColor_Double01[0] = 0xff;
                    m_setting.ReactiveColor_Double01[1] = 0x00;
                    m_setting.ReactiveColor_Double01[2] = 0x00;

                    // The second reactive colour is (0xff, 0x00, 0xff), equal to
                    // ReactiveColor_Single in this profile.
                    m_setting.ReactiveColor_Double02[0] = 0xff;
                    m_setting.ReactiveColor_Double02[1] = 0x00;
                    m_setting.ReactiveColor_Double02[2] = 0xff;

                    // The reactive single swatch is filled with (0xff, 0x00, 0xff) to mirror
                    // ReactiveColor_Single.
                    this.RecSingleColor_Reactive.Fill =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );

                    // The first reactive pair swatch stays (0xff, 0x00, 0x00), as in all profiles.
                    this.RbtnDoubleColor01_Reactive.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                       (byte)0xff,
                                       (byte)0x00,
                                       (byte)0x00
                                       )
                            );



                    // The second reactive pair swatch stays (0xff, 0x00, 0xff).
                    this.RbtnDoubleColor02_Reactive.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );



                    // The starry night sky takes the base (0xff, 0x00, 0xff). The star colours
                    // that follow are unchanged from profile 1.
                    m_setting.StarryNight_Sky[0] = 0xff;
                    m_setting.StarryNight_Sky[1] = 0x00;
                    m_setting.StarryNight_Sky[2] = 0xff;
                    m_setting.StarryNight_Stars_Single[0] = 0xf4;
                    m_setting.StarryNight_Stars_Single[1] = 0x00;
                    m_setting.StarryNight_Stars_Single[2] = 0xc0;
                    // The starry night star pair is the shared (0xff, 0x00, 0x00) and (0xff, 0x00,
                    // 0xff).
                    m_setting.StarryNight_Stars_Double01[0] = 0xff;
                    m_setting.StarryNight_Stars_Double01[1] = 0x00;
                    m_setting.StarryNight_Stars_Double01[2] = 0x00;
                    m_setting.StarryNight_Stars_Double02[0] = 0xff;
                    m_setting.StarryNight_Stars_Double02[1] = 0x00;
                    m_setting.StarryNight_Stars_Double02[2] = 0xff;

                    // The sky button mirrors StarryNight_Sky at (0xff, 0x00, 0xff).
                    this.RbtnSingleColor_StarsStarryNight_Sky.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );

                    // The single star button keeps (0xf4, 0x00, 0xc0).
                    this.RbtnSingleColor_StarsStarryNight_Stars.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xf4,
                                (byte)0x00,
                                (byte)0xc0
                                )
                            );


                    // This is the first star pair button, (0xff, 0x00, 0x00).
                    this.RbtnDoubleColor01_StarsStarryNight.Background =
                        new System.Windows.Media.SolidColorBrush(
                             System.Windows.Media.Color.FromRgb(
                                        (byte)0xff,
                                        (byte)0x00,
                                        (byte)0x00
                                        )
                            );

                    // This is the second star pair button, (0xff, 0x00, 0xff).
                    this.RbtnDoubleColor02_StarsStarryNight.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );



                    // The quicksand bytes here are exactly those of profile 1. Switching between
                    // profiles never changes them, and no swatch is painted for them.
                    m_setting.QuicksandColor01[0] = 0xff;
                    m_setting.QuicksandColor01[1] = 0x00;
                    m_setting.QuicksandColor01[2] = 0x10;
                    m_setting.QuicksandColor02[0] = 0xe8;
                    m_setting.QuicksandColor02[1] = 0x00;
                    m_setting.QuicksandColor02[2] = 0xff;
                    m_setting.QuicksandColor03[0] = 0x00;
                    m_setting.QuicksandColor03[1] = 0x02;
                    m_setting.QuicksandColor03[2] = 0xff;
                    m_setting.QuicksandColor04[0] = 0x00;
                    m_setting.QuicksandColor04[1] = 0xff;
                    m_setting.QuicksandColor04[2] = 0xf9;
                    m_setting.QuicksandColor05[0] = 0x00;
                    m_setting.QuicksandColor05[1] = 0xff;
                    m_setting.QuicksandColor05[2] = 0x08;
                    m_setting.QuicksandColor06[0] = 0xe9;
                    m_setting.QuicksandColor06[1] = 0xff;
                    m_setting.QuicksandColor06[2] = 0x00;


                    // The current sky follows the base (0xff, 0x00, 0xff). The current star
                    // colours repeat the starry night ones.
                    m_setting.Current_Sky[0] = 0xff;
                    m_setting.Current_Sky[1] = 0x00;
                    m_setting.Current_Sky[2] = 0xff;
                    m_setting.Current_Stars_Single[0] = 0xf4;
                    m_setting.Current_Stars_Single[1] = 0x00;
                    m_setting.Current_Stars_Single[2] = 0xc0;
                    // The current star pair is (0xff, 0x00, 0x00) and (0xff, 0x00, 0xff).
                    m_setting.Current_Stars_Double01[0] = 0xff;
                    m_setting.Current_Stars_Double01[1] = 0x00;
                    m_setting.Current_Stars_Double01[2] = 0x00;
                    m_setting.Current_Stars_Double02[0] = 0xff;
                    m_setting.Current_Stars_Double02[1] = 0x00;
                    m_setting.Current_Stars_Double02[2] = 0xff;



                    // The current sky button gets (0xff, 0x00, 0xff) to match Current_Sky.
                    this.RbtnSingleColor_StarsCurrent_Sky.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );

                    // The current single star button gets (0xf4, 0x00, 0xc0).
                    this.RbtnSingleColor_StarsCurrent_Stars.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xf4,
                                (byte)0x00,
                                (byte)0xc0
                                )
                            );


                    // The current pair button 01 gets (0xff, 0x00, 0x00).
                    this.RbtnDoubleColor01_StarsCurrent.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0x00
                                )
                            );


                    // The current pair button 02 gets (0xff, 0x00, 0xff).
                    this.RbtnDoubleColor02_StarsCurrent.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );



                    // The rain drop sky takes the base (0xff, 0x00, 0xff). Unlike profile 1, the
                    // rain drop star pair here uses the shared values.
                    m_setting.RainDrop_Sky[0] = 0xff;
                    m_setting.RainDrop_Sky[1] = 0x00;
                    m_setting.RainDrop_Sky[2] = 0xff;
                    m_setting.RainDrop_Stars_Single[0] = 0xf4;
                    m_setting.RainDrop_Stars_Single[1] = 0x00;
                    m_setting.RainDrop_Stars_Single[2] = 0xc0;
                    // The rain drop pair is (0xff, 0x00, 0x00) and (0xff, 0x00, 0xff), replacing
                    // profile 1's (0xe3, 0x00, 0xaa) and (0xe3, 0xaa, 0x00). Switching from
                    // profile 1 to 2 therefore changes these six bytes as well as the sky.
                    m_setting.RainDrop_Stars_Double01[0] = 0xff;
                    m_setting.RainDrop_Stars_Double01[1] = 0x00;
                    m_setting.RainDrop_Stars_Double01[2] = 0x00;
                    m_setting.RainDrop_Stars_Double02[0] = 0xff;
                    m_setting.RainDrop_Stars_Double02[1] = 0x00;
                    m_setting.RainDrop_Stars_Double02[2] = 0xff;

                    // The rain drop sky button mirrors RainDrop_Sky at (0xff, 0x00, 0xff).
                    this.RbtnSingleColor_StarsRainDrop_Sky.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );

                    // The rain drop single star button keeps (0xf4, 0x00, 0xc0).
                    this.RbtnSingleColor_StarsRainDrop_Stars.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xf4,
                                (byte)0x00,
                                (byte)0xc0
                                )
                            );


                    // The rain drop pair button 01 shows the shared (0xff, 0x00, 0x00).
                    this.RbtnDoubleColor01_StarsRainDrop.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0x00
                                )
                            );



                    // The rain drop pair button 02 shows the shared (0xff, 0x00, 0xff).
                    this.RbtnDoubleColor02_StarsRainDrop.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );

                    // Leaving here means profile 2's preset is fully written, and cases 3 to 5 are
                    // not evaluated.
                    break;

                // Profile 3 uses the base triple (0x00, 0x00, 0xff): red 0, green 0, blue 255.
                // Every other slot takes the same shared value as profile 2.
                case 3:
                    // The single breathing colour is (0x00, 0x00, 0xff). Compared with profile 2,
                    // only the red byte changes, from 0xff to 0x00.
                    m_setting.BreathingColor_Single[0] = 0x00;
                    m_setting.BreathingColor_Single[1] = 0x00;
                    m_setting.BreathingColor_Single[2] = 0xff;
                    // The breathing pair is again (0xff, 0x00, 0x00) and (0xff, 0x00, 0xff).
                    m_setting.BreathingColor_Double01[0] = 0xff;
                    m_setting.BreathingColor_Double01[1] = 0x00;
                    m_setting.BreathingColor_Double01[2] = 0x00;
                    m_setting.BreathingColor_Double02[0] = 0xff;
                    m_setting.BreathingColor_Double02[1] = 0x00;
                    m_setting.BreathingColor_Double02[2] = 0xff;

                    // The single breathing swatch is filled with (0x00, 0x00, 0xff), the bytes
                    // stored just above.
                    this.RecSingleColor_Breathing.Fill =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0x00,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );

                    // The breathing pair swatch 01 gets (0xff, 0x00, 0x00).
                    this.RbtnDoubleColor01_Breathing.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0x00
                                )
                            );


                    // The breathing pair swatch 02 gets (0xff, 0x00, 0xff).
                    this.RbtnDoubleColor02_Breathing.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );


                    // The reactive single colour takes the profile 3 base (0x00, 0x00, 0xff). The
                    // pair that follows is unchanged.
                    m_setting.ReactiveColor_Single[0] = 0x00;
                    m_setting.ReactiveColor_Single[1] = 0x00;
                    m_setting.ReactiveColor_Single[2] = 0xff;
                    m_setting.ReactiveColor_Double01[0] = 0xff;
                    m_setting.ReactiveColor_Double01[1] = 0x00;
                    m_setting.ReactiveColor_Double01[2] = 0x00;

                    // The second reactive colour stays (0xff, 0x00, 0xff).
                    m_setting.ReactiveColor_Double02[0] = 0xff;
                    m_setting.ReactiveColor_Double02[1] = 0x00;
                    m_setting.ReactiveColor_Double02[2] = 0xff;

                    // The reactive single swatch is filled with (0x00, 0x00, 0xff) to match
                    // ReactiveColor_Single.
                    this.RecSingleColor_Reactive.Fill =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0x00,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );

                    // The reactive pair swatch 01 gets (0xff, 0x00, 0x00).
                    this.RbtnDoubleColor01_Reactive.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                       (byte)0xff,
                                       (byte)0x00,
                                       (byte)0x00
                                       )
                            );



                    // The reactive pair swatch 02 gets (0xff, 0x00, 0xff).
                    this.RbtnDoubleColor02_Reactive.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );



                    // The starry night sky takes (0x00, 0x00, 0xff). The stars keep (0xf4, 0x00,
                    // 0xc0) and the shared pair.
                    m_setting.StarryNight_Sky[0] = 0x00;
                    m_setting.StarryNight_Sky[1] = 0x00;
                    m_setting.StarryNight_Sky[2] = 0xff;
                    m_setting.StarryNight_Stars_Single[0] = 0xf4;
                    m_setting.StarryNight_Stars_Single[1] = 0x00;
                    m_setting.StarryNight_Stars_Single[2] = 0xc0;
                    // The starry night pair here is (0xff, 0x00, 0x00) then (0xff, 0x00, 0xff).
                    m_setting.StarryNight_Stars_Double01[0] = 0xff;
                    m_setting.StarryNight_Stars_Double01[1] = 0x00;
                    m_setting.StarryNight_Stars_Double01[2] = 0x00;
                    m_setting.StarryNight_Stars_Double02[0] = 0xff;
                    m_setting.StarryNight_Stars_Double02[1] = 0x00;
                    m_setting.StarryNight_Stars_Double02[2] = 0xff;

                    // The sky button shows (0x00, 0x00, 0xff), matching StarryNight_Sky.
                    this.RbtnSingleColor_StarsStarryNight_Sky.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0x00,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );

                    // The single star button shows (0xf4, 0x00, 0xc0).
                    this.RbtnSingleColor_StarsStarryNight_Stars.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xf4,
                                (byte)0x00,
                                (byte)0xc0
                                )
                            );


                    // The star pair button 01 shows (0xff, 0x00, 0x00).
                    this.RbtnDoubleColor01_StarsStarryNight.Background =
                        new System.Windows.Media.SolidColorBrush(
                             System.Windows.Media.Color.FromRgb(
                                        (byte)0xff,
                                        (byte)0x00,
                                        (byte)0x00
                                        )
                            );

                    // The star pair button 02 shows (0xff, 0x00, 0xff).
                    this.RbtnDoubleColor02_StarsStarryNight.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );



                    // These are the same six quicksand triples as in profiles 1 and 2, starting
                    // with (0xff, 0x00, 0x10), that is 255, 0, 16.
                    m_setting.QuicksandColor01[0] = 0xff;
                    m_setting.QuicksandColor01[1] = 0x00;
                    m_setting.QuicksandColor01[2] = 0x10;
                    m_setting.QuicksandColor02[0] = 0xe8;
                    m_setting.QuicksandColor02[1] = 0x00;
                    m_setting.QuicksandColor02[2] = 0xff;
                    m_setting.QuicksandColor03[0] = 0x00;
                    m_setting.QuicksandColor03[1] = 0x02;
                    m_setting.QuicksandColor03[2] = 0xff;
                    m_setting.QuicksandColor04[0] = 0x00;
                    m_setting.QuicksandColor04[1] = 0xff;
                    m_setting.QuicksandColor04[2] = 0xf9;
                    m_setting.QuicksandColor05[0] = 0x00;
                    m_setting.QuicksandColor05[1] = 0xff;
                    m_setting.QuicksandColor05[2] = 0x08;
                    m_setting.QuicksandColor06[0] = 0xe9;
                    m_setting.QuicksandColor06[1] = 0xff;
                    m_setting.QuicksandColor06[2] = 0x00;


                    // The current sky takes (0x00, 0x00, 0xff), the same base as the starry night
                    // and rain drop skies in this profile.
                    m_setting.Current_Sky[0] = 0x00;
                    m_setting.Current_Sky[1] = 0x00;
                    m_setting.Current_Sky[2] = 0xff;
                    m_setting.Current_Stars_Single[0] = 0xf4;
                    m_setting.Current_Stars_Single[1] = 0x00;
                    m_setting.Current_Stars_Single[2] = 0xc0;
                    // The current star pair is (0xff, 0x00, 0x00) and (0xff, 0x00, 0xff).
                    m_setting.Current_Stars_Double01[0] = 0xff;
                    m_setting.Current_Stars_Double01[1] = 0x00;
                    m_setting.Current_Stars_Double01[2] = 0x00;
                    m_setting.Current_Stars_Double02[0] = 0xff;
                    m_setting.Current_Stars_Double02[1] = 0x00;
                    m_setting.Current_Stars_Double02[2] = 0xff;



                    // The current sky button gets (0x00, 0x00, 0xff).
                    this.RbtnSingleColor_StarsCurrent_Sky.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0x00,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );

                    // The current single star button gets (0xf4, 0x00, 0xc0).
                    this.RbtnSingleColor_StarsCurrent_Stars.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xf4,
                                (byte)0x00,
                                (byte)0xc0
                                )
                            );


                    // The current pair button 01 gets (0xff, 0x00, 0x00).
                    this.RbtnDoubleColor01_StarsCurrent.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0x00
                                )
                            );


                    // The current pair button 02 gets (0xff, 0x00, 0xff).
                    this.RbtnDoubleColor02_StarsCurrent.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );



                    // The rain drop sky takes (0x00, 0x00, 0xff). The rain drop stars use the
                    // shared single colour and the shared pair, as in profile 2.
                    m_setting.RainDrop_Sky[0] = 0x00;
                    m_setting.RainDrop_Sky[1] = 0x00;
                    m_setting.RainDrop_Sky[2] = 0xff;
                    m_setting.RainDrop_Stars_Single[0] = 0xf4;
                    m_setting.RainDrop_Stars_Single[1] = 0x00;
                    m_setting.RainDrop_Stars_Single[2] = 0xc0;
                    // The rain drop star pair is (0xff, 0x00, 0x00) and (0xff, 0x00, 0xff).
                    m_setting.RainDrop_Stars_Double01[0] = 0xff;
                    m_setting.RainDrop_Stars_Double01[1] = 0x00;
                    m_setting.RainDrop_Stars_Double01[2] = 0x00;
                    m_setting.RainDrop_Stars_Double02[0] = 0xff;
                    m_setting.RainDrop_Stars_Double02[1] = 0x00;
                    m_setting.RainDrop_Stars_Double02[2] = 0xff;

                    // The rain drop sky button mirrors RainDrop_Sky, (0x00, 0x00, 0xff).
                    this.RbtnSingleColor_StarsRainDrop_Sky.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0x00,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );

                    // The rain drop single star button keeps (0xf4, 0x00, 0xc0).
                    this.RbtnSingleColor_StarsRainDrop_Stars.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xf4,
                                (byte)0x00,
                                (byte)0xc0
                                )
                            );


                    // The rain drop pair button 01 gets (0xff, 0x00, 0x00).
                    this.RbtnDoubleColor01_StarsRainDrop.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0x00
                                )
                            );



                    // The rain drop pair button 02 gets (0xff, 0x00, 0xff).
                    this.RbtnDoubleColor02_StarsRainDrop.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );

                    // This break ends profile 3. Control returns from the switch to the end of
                    // ProfileInitial.
                    break;



                // Profile 4 uses the base triple (0x00, 0xff, 0x00): only the green byte is 255.
                // All shared slots keep the same values as in profiles 2 and 3.
                case 4:
                    // The single breathing colour is (0x00, 0xff, 0x00). The base moves from the
                    // blue index 2 to the green index 1.
                    m_setting.BreathingColor_Single[0] = 0x00;
                    m_setting.BreathingColor_Single[1] = 0xff;
                    m_setting.BreathingColor_Single[2] = 0x00;
                    // The breathing pair stays (0xff, 0x00, 0x00) and (0xff, 0x00, 0xff).
                    m_setting.BreathingColor_Double01[0] = 0xff;
                    m_setting.BreathingColor_Double01[1] = 0x00;
                    m_setting.BreathingColor_Double01[2] = 0x00;
                    m_setting.BreathingColor_Double02[0] = 0xff;
                    m_setting.BreathingColor_Double02[1] = 0x00;
                    m_setting.BreathingColor_Double02[2] = 0xff;


                    // The single breathing swatch is filled with (0x00, 0xff, 0x00) to match
                    // BreathingColor_Single.
                    this.RecSingleColor_Breathing.Fill =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0x00,
                                (byte)0xff,
                                (byte)0x00
                                )
                            );

                    // The breathing pair swatch 01 gets (0xff, 0x00, 0x00).
                    this.RbtnDoubleColor01_Breathing.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0x00
                                )
                            );


                    // The breathing pair swatch 02 gets (0xff, 0x00, 0xff).
                    this.RbtnDoubleColor02_Breathing.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );



                    // The reactive single colour is the profile 4 base (0x00, 0xff, 0x00). The
                    // pair is unchanged.
                    m_setting.ReactiveColor_Single[0] = 0x00;
                    m_setting.ReactiveColor_Single[1] = 0xff;
                    m_setting.ReactiveColor_Single[2] = 0x00;
                    m_setting.ReactiveColor_Double01[0] = 0xff;
                    m_setting.ReactiveColor_Double01[1] = 0x00;
                    m_setting.ReactiveColor_Double01[2] = 0x00;

                    // The second reactive colour stays (0xff, 0x00, 0xff).
                    m_setting.ReactiveColor_Double02[0] = 0xff;
                    m_setting.ReactiveColor_Double02[1] = 0x00;
                    m_setting.ReactiveColor_Double02[2] = 0xff;

                    // The reactive single swatch is filled with (0x00, 0xff, 0x00).
                    this.RecSingleColor_Reactive.Fill =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0x00,
                                (byte)0xff,
                                (byte)0x00
                                )
                            );

                    // The reactive pair swatch 01 gets (0xff, 0x00, 0x00).
                    this.RbtnDoubleColor01_Reactive.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                       (byte)0xff,
                                       (byte)0x00,
                                       (byte)0x00
                                       )
                            );



                    // The reactive pair swatch 02 gets (0xff, 0x00, 0xff).
                    this.RbtnDoubleColor02_Reactive.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );



                    // The starry night sky becomes (0x00, 0xff, 0x00). The star colours repeat the
                    // shared values.
                    m_setting.StarryNight_Sky[0] = 0x00;
                    m_setting.StarryNight_Sky[1] = 0xff;
                    m_setting.StarryNight_Sky[2] = 0x00;
                    m_setting.StarryNight_Stars_Single[0] = 0xf4;
                    m_setting.StarryNight_Stars_Single[1] = 0x00;
                    m_setting.StarryNight_Stars_Single[2] = 0xc0;
                    // The starry night pair is (0xff, 0x00, 0x00) and (0xff, 0x00, 0xff).
                    m_setting.StarryNight_Stars_Double01[0] = 0xff;
                    m_setting.StarryNight_Stars_Double01[1] = 0x00;
                    m_setting.StarryNight_Stars_Double01[2] = 0x00;
                    m_setting.StarryNight_Stars_Double02[0] = 0xff;
                    m_setting.StarryNight_Stars_Double02[1] = 0x00;
                    m_setting.StarryNight_Stars_Double02[2] = 0xff;

                    // The starry night sky button shows (0x00, 0xff, 0x00).
                    this.RbtnSingleColor_StarsStarryNight_Sky.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0x00,
                                (byte)0xff,
                                (byte)0x00
                                )
                            );

                    // The starry night single star button shows (0xf4, 0x00, 0xc0).
                    this.RbtnSingleColor_StarsStarryNight_Stars.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xf4,
                                (byte)0x00,
                                (byte)0xc0
                                )
                            );


                    // The starry night pair button 01 shows (0xff, 0x00, 0x00).
                    this.RbtnDoubleColor01_StarsStarryNight.Background =
                        new System.Windows.Media.SolidColorBrush(
                             System.Windows.Media.Color.FromRgb(
                                        (byte)0xff,
                                        (byte)0x00,
                                        (byte)0x00
                                        )
                            );

                    // The starry night pair button 02 shows (0xff, 0x00, 0xff).
                    this.RbtnDoubleColor02_StarsStarryNight.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );


                    // The quicksand set is repeated unchanged for profile 4, and no brush is
                    // assigned for it.
                    m_setting.QuicksandColor01[0] = 0xff;
                    m_setting.QuicksandColor01[1] = 0x00;
                    m_setting.QuicksandColor01[2] = 0x10;
                    m_setting.QuicksandColor02[0] = 0xe8;
                    m_setting.QuicksandColor02[1] = 0x00;
                    m_setting.QuicksandColor02[2] = 0xff;
                    m_setting.QuicksandColor03[0] = 0x00;
                    m_setting.QuicksandColor03[1] = 0x02;
                    m_setting.QuicksandColor03[2] = 0xff;
                    m_setting.QuicksandColor04[0] = 0x00;
                    m_setting.QuicksandColor04[1] = 0xff;
                    m_setting.QuicksandColor04[2] = 0xf9;
                    m_setting.QuicksandColor05[0] = 0x00;
                    m_setting.QuicksandColor05[1] = 0xff;
                    m_setting.QuicksandColor05[2] = 0x08;
                    m_setting.QuicksandColor06[0] = 0xe9;
                    m_setting.QuicksandColor06[1] = 0xff;
                    m_setting.QuicksandColor06[2] = 0x00;


                    // The current sky becomes (0x00, 0xff, 0x00). The current stars keep the
                    // shared colours.
                    m_setting.Current_Sky[0] = 0x00;
                    m_setting.Current_Sky[1] = 0xff;
                    m_setting.Current_Sky[2] = 0x00;
                    m_setting.Current_Stars_Single[0] = 0xf4;
                    m_setting.Current_Stars_Single[1] = 0x00;
                    m_setting.Current_Stars_Single[2] = 0xc0;
                    // The current star pair is (0xff, 0x00, 0x00) and (0xff, 0x00, 0xff).
                    m_setting.Current_Stars_Double01[0] = 0xff;
                    m_setting.Current_Stars_Double01[1] = 0x00;
                    m_setting.Current_Stars_Double01[2] = 0x00;
                    m_setting.Current_Stars_Double02[0] = 0xff;
                    m_setting.Current_Stars_Double02[1] = 0x00;
                    m_setting.Current_Stars_Double02[2] = 0xff;



                    // The current sky button gets (0x00, 0xff, 0x00).
                    this.RbtnSingleColor_StarsCurrent_Sky.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0x00,
                                (byte)0xff,
                                (byte)0x00
                                )
                            );

                    // The current single star button gets (0xf4, 0x00, 0xc0).
                    this.RbtnSingleColor_StarsCurrent_Stars.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xf4,
                                (byte)0x00,
                                (byte)0xc0
                                )
                            );


                    // The current pair button 01 gets (0xff, 0x00, 0x00).
                    this.RbtnDoubleColor01_StarsCurrent.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0x00
                                )
                            );


                    // The current pair button 02 gets (0xff, 0x00, 0xff).
                    this.RbtnDoubleColor02_StarsCurrent.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );



                    // The rain drop sky becomes (0x00, 0xff, 0x00). The rain drop stars take the
                    // shared values.
                    m_setting.RainDrop_Sky[0] = 0x00;
                    m_setting.RainDrop_Sky[1] = 0xff;
                    m_setting.RainDrop_Sky[2] = 0x00;
                    m_setting.RainDrop_Stars_Single[0] = 0xf4;
                    m_setting.RainDrop_Stars_Single[1] = 0x00;
                    m_setting.RainDrop_Stars_Single[2] = 0xc0;
                    // The rain drop pair is (0xff, 0x00, 0x00) and (0xff, 0x00, 0xff).
                    m_setting.RainDrop_Stars_Double01[0] = 0xff;
                    m_setting.RainDrop_Stars_Double01[1] = 0x00;
                    m_setting.RainDrop_Stars_Double01[2] = 0x00;
                    m_setting.RainDrop_Stars_Double02[0] = 0xff;
                    m_setting.RainDrop_Stars_Double02[1] = 0x00;
                    m_setting.RainDrop_Stars_Double02[2] = 0xff;

                    // The rain drop sky button mirrors RainDrop_Sky at (0x00, 0xff, 0x00).
                    this.RbtnSingleColor_StarsRainDrop_Sky.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0x00,
                                (byte)0xff,
                                (byte)0x00
                                )
                            );

                    // The rain drop single star button shows (0xf4, 0x00, 0xc0).
                    this.RbtnSingleColor_StarsRainDrop_Stars.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xf4,
                                (byte)0x00,
                                (byte)0xc0
                                )
                            );


                    // The rain drop pair button 01 shows (0xff, 0x00, 0x00).
                    this.RbtnDoubleColor01_StarsRainDrop.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0x00
                                )
                            );


                    // The rain drop pair button 02 shows (0xff, 0x00, 0xff).
                    this.RbtnDoubleColor02_StarsRainDrop.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );

                    // Profile 4 is complete at this point, and the switch is left.
                    break;


                // Profile 5 uses the base triple (0xff, 0xff, 0x00): red and green at 255, blue at
                // 0. It is the highest index handled, so a value of 6 or more falls through the
                // switch untouched.
                case 5:
                    // The single breathing colour is (0xff, 0xff, 0x00). Compared with profile 4,
                    // only the red byte changes, from 0x00 to 0xff.
                    m_setting.BreathingColor_Single[0] = 0xff;
                    m_setting.BreathingColor_Single[1] = 0xff;
                    m_setting.BreathingColor_Single[2] = 0x00;
                    // The breathing pair stays (0xff, 0x00, 0x00) and (0xff, 0x00, 0xff).
                    m_setting.BreathingColor_Double01[0] = 0xff;
                    m_setting.BreathingColor_Double01[1] = 0x00;
                    m_setting.BreathingColor_Double01[2] = 0x00;
                    m_setting.BreathingColor_Double02[0] = 0xff;
                    m_setting.BreathingColor_Double02[1] = 0x00;
                    m_setting.BreathingColor_Double02[2] = 0xff;

                    // The single breathing swatch is filled with (0xff, 0xff, 0x00) to match the
                    // stored bytes.
                    this.RecSingleColor_Breathing.Fill =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0xff,
                                (byte)0x00
                                )
                            );

                    // The breathing pair swatch 01 gets (0xff, 0x00, 0x00).
                    this.RbtnDoubleColor01_Breathing.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0x00
                                )
                            );

                    // The breathing pair swatch 02 gets (0xff, 0x00, 0xff).
                    this.RbtnDoubleColor02_Breathing.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );



                    // The reactive single colour takes (0xff, 0xff, 0x00). The reactive pair stays
                    // shared.
                    m_setting.ReactiveColor_Single[0] = 0xff;
                    m_setting.ReactiveColor_Single[1] = 0xff;
                    m_setting.ReactiveColor_Single[2] = 0x00;
                    m_setting.ReactiveColor_Double01[0] = 0xff;
                    m_setting.ReactiveColor_Double01[1] = 0x00;
                    m_setting.ReactiveColor_Double01[2] = 0x00;

                    // The second reactive colour stays (0xff, 0x00, 0xff).
                    m_setting.ReactiveColor_Double02[0] = 0xff;
                    m_setting.ReactiveColor_Double02[1] = 0x00;
                    m_setting.ReactiveColor_Double02[2] = 0xff;

                    // The reactive single swatch is filled with (0xff, 0xff, 0x00).
                    this.RecSingleColor_Reactive.Fill =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0xff,
                                (byte)0x00
                                )
                            );

                    // The reactive pair swatch 01 gets (0xff, 0x00, 0x00).
                    this.RbtnDoubleColor01_Reactive.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                       (byte)0xff,
                                       (byte)0x00,
                                       (byte)0x00
                                       )
                            );



                    // The reactive pair swatch 02 gets (0xff, 0x00, 0xff).
                    this.RbtnDoubleColor02_Reactive.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );



                    // The starry night sky becomes (0xff, 0xff, 0x00). The stars use the shared
                    // single colour and pair.
                    m_setting.StarryNight_Sky[0] = 0xff;
                    m_setting.StarryNight_Sky[1] = 0xff;
                    m_setting.StarryNight_Sky[2] = 0x00;
                    m_setting.StarryNight_Stars_Single[0] = 0xf4;
                    m_setting.StarryNight_Stars_Single[1] = 0x00;
                    m_setting.StarryNight_Stars_Single[2] = 0xc0;
                    // The starry night pair is (0xff, 0x00, 0x00) and (0xff, 0x00, 0xff).
                    m_setting.StarryNight_Stars_Double01[0] = 0xff;
                    m_setting.StarryNight_Stars_Double01[1] = 0x00;
                    m_setting.StarryNight_Stars_Double01[2] = 0x00;
                    m_setting.StarryNight_Stars_Double02[0] = 0xff;
                    m_setting.StarryNight_Stars_Double02[1] = 0x00;
                    m_setting.StarryNight_Stars_Double02[2] = 0xff;

                    // The starry night sky button shows (0xff, 0xff, 0x00).
                    this.RbtnSingleColor_StarsStarryNight_Sky.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0xff,
                                (byte)0x00
                                )
                            );

                    // The starry night single star button shows (0xf4, 0x00, 0xc0).
                    this.RbtnSingleColor_StarsStarryNight_Stars.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xf4,
                                (byte)0x00,
                                (byte)0xc0
                                )
                            );


                    // The starry night pair button 01 shows (0xff, 0x00, 0x00).
                    this.RbtnDoubleColor01_StarsStarryNight.Background =
                        new System.Windows.Media.SolidColorBrush(
                             System.Windows.Media.Color.FromRgb(
                                        (byte)0xff,
                                        (byte)0x00,
                                        (byte)0x00
                                        )
                            );

                    // The starry night pair button 02 shows (0xff, 0x00, 0xff).
                    this.RbtnDoubleColor02_StarsStarryNight.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );



                    // The quicksand triples are written for the fifth time with the same bytes. A
                    // change to the quicksand preset has to be made in all five branches.
                    m_setting.QuicksandColor01[0] = 0xff;
                    m_setting.QuicksandColor01[1] = 0x00;
                    m_setting.QuicksandColor01[2] = 0x10;
                    m_setting.QuicksandColor02[0] = 0xe8;
                    m_setting.QuicksandColor02[1] = 0x00;
                    m_setting.QuicksandColor02[2] = 0xff;
                    m_setting.QuicksandColor03[0] = 0x00;
                    m_setting.QuicksandColor03[1] = 0x02;
                    m_setting.QuicksandColor03[2] = 0xff;
                    m_setting.QuicksandColor04[0] = 0x00;
                    m_setting.QuicksandColor04[1] = 0xff;
                    m_setting.QuicksandColor04[2] = 0xf9;
                    m_setting.QuicksandColor05[0] = 0x00;
                    m_setting.QuicksandColor05[1] = 0xff;
                    m_setting.QuicksandColor05[2] = 0x08;
                    m_setting.QuicksandColor06[0] = 0xe9;
                    m_setting.QuicksandColor06[1] = 0xff;
                    m_setting.QuicksandColor06[2] = 0x00;


                    // The current sky becomes (0xff, 0xff, 0x00). The current stars keep the
                    // shared colours.
                    m_setting.Current_Sky[0] = 0xff;
                    m_setting.Current_Sky[1] = 0xff;
                    m_setting.Current_Sky[2] = 0x00;
                    m_setting.Current_Stars_Single[0] = 0xf4;
                    m_setting.Current_Stars_Single[1] = 0x00;
                    m_setting.Current_Stars_Single[2] = 0xc0;
                    // The current star pair is (0xff, 0x00, 0x00) and (0xff, 0x00, 0xff).
                    m_setting.Current_Stars_Double01[0] = 0xff;
                    m_setting.Current_Stars_Double01[1] = 0x00;
                    m_setting.Current_Stars_Double01[2] = 0x00;
                    m_setting.Current_Stars_Double02[0] = 0xff;
                    m_setting.Current_Stars_Double02[1] = 0x00;
                    m_setting.Current_Stars_Double02[2] = 0xff;



                    // The current sky button gets (0xff, 0xff, 0x00).
                    this.RbtnSingleColor_StarsCurrent_Sky.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0xff,
                                (byte)0x00
                                )
                            );

                    // The current single star button gets (0xf4, 0x00, 0xc0).
                    this.RbtnSingleColor_StarsCurrent_Stars.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xf4,
                                (byte)0x00,
                                (byte)0xc0
                                )
                            );


                    // The current pair button 01 gets (0xff, 0x00, 0x00).
                    this.RbtnDoubleColor01_StarsCurrent.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0x00
                                )
                            );


                    // The current pair button 02 gets (0xff, 0x00, 0xff).
                    this.RbtnDoubleColor02_StarsCurrent.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );



                    // The rain drop sky becomes (0xff, 0xff, 0x00). The rain drop stars take the
                    // shared single colour and pair, as in profiles 2 to 4.
                    m_setting.RainDrop_Sky[0] = 0xff;
                    m_setting.RainDrop_Sky[1] = 0xff;
                    m_setting.RainDrop_Sky[2] = 0x00;
                    m_setting.RainDrop_Stars_Single[0] = 0xf4;
                    m_setting.RainDrop_Stars_Single[1] = 0x00;
                    m_setting.RainDrop_Stars_Single[2] = 0xc0;
                    // The rain drop pair is (0xff, 0x00, 0x00) and (0xff, 0x00, 0xff).
                    m_setting.RainDrop_Stars_Double01[0] = 0xff;
                    m_setting.RainDrop_Stars_Double01[1] = 0x00;
                    m_setting.RainDrop_Stars_Double01[2] = 0x00;
                    m_setting.RainDrop_Stars_Double02[0] = 0xff;
                    m_setting.RainDrop_Stars_Double02[1] = 0x00;
                    m_setting.RainDrop_Stars_Double02[2] = 0xff;

                    // The rain drop sky button mirrors RainDrop_Sky at (0xff, 0xff, 0x00).
                    this.RbtnSingleColor_StarsRainDrop_Sky.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0xff,
                                (byte)0x00
                                )
                            );

                    // The rain drop single star button shows (0xf4, 0x00, 0xc0).
                    this.RbtnSingleColor_StarsRainDrop_Stars.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xf4,
                                (byte)0x00,
                                (byte)0xc0
                                )
                            );


                    // The rain drop pair button 01 shows (0xff, 0x00, 0x00).
                    this.RbtnDoubleColor01_StarsRainDrop.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0x00
                                )
                            );



                    // The rain drop pair button 02 shows (0xff, 0x00, 0xff). This is the last
                    // brush assigned for profile 5.
                    this.RbtnDoubleColor02_StarsRainDrop.Background =
                        new System.Windows.Media.SolidColorBrush(
                            System.Windows.Media.Color.FromRgb(
                                (byte)0xff,
                                (byte)0x00,
                                (byte)0xff
                                )
                            );

                    // After this break, the method returns with m_setting and the swatches both
                    // holding profile 5's preset.
                    break;

            }

        }
    }
}
