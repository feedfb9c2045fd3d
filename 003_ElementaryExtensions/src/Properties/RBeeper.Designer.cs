namespace ElementaryExtensions.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class RBeeper {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBeeper() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ElementaryExtensions.Properties.RBeeper", typeof(RBeeper).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Int32.
        /// </summary>
        internal static global::System.Int32 Int32_MaxBeepFrequency {
            get {
                object obj = global::ElementaryExtensions.Properties.RBeeper.ResourceManager.GetObject("Int32_MaxBeepFrequency", resourceCulture);
                return ((global::System.Int32)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Int32.
        /// </summary>
        internal static global::System.Int32 Int32_MinBeepFrequency {
            get {
                object obj = global::ElementaryExtensions.Properties.RBeeper.ResourceManager.GetObject("Int32_MinBeepFrequency", resourceCulture);
                return ((global::System.Int32)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Int32.
        /// </summary>
        internal static global::System.Int32 Int32_NormalDuration {
            get {
                object obj = global::ElementaryExtensions.Properties.RBeeper.ResourceManager.GetObject("Int32_NormalDuration", resourceCulture);
                return ((global::System.Int32)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Int32.
        /// </summary>
        internal static global::System.Int32 Int32_NormalFrequency {
            get {
                object obj = global::ElementaryExtensions.Properties.RBeeper.ResourceManager.GetObject("Int32_NormalFrequency", resourceCulture);
                return ((global::System.Int32)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Int32.
        /// </summary>
        internal static global::System.Int32 Int32_OriginNoteFrequency {
            get {
                object obj = global::ElementaryExtensions.Properties.RBeeper.ResourceManager.GetObject("Int32_OriginNoteFrequency", resourceCulture);
                return ((global::System.Int32)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to An even-length array representing frequency/duration pairs ([frequency &gt; 0] == &lt;sound element&gt;, [frequency = 0] == &lt;pause in beeping&gt;) was expected..
        /// </summary>
        internal static string msg_ArrayOfEvenLengthWasExpected {
            get {
                return ResourceManager.GetString("msg_ArrayOfEvenLengthWasExpected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Beep values must not be negative..
        /// </summary>
        internal static string msg_IncorrectBeepValues {
            get {
                return ResourceManager.GetString("msg_IncorrectBeepValues", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Incorrect note element was passed..
        /// </summary>
        internal static string msg_IncorrectNoteElement {
            get {
                return ResourceManager.GetString("msg_IncorrectNoteElement", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Incorrect sound element was passed..
        /// </summary>
        internal static string msg_IncorrectSoundElement {
            get {
                return ResourceManager.GetString("msg_IncorrectSoundElement", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sound parameters must not be negative..
        /// </summary>
        internal static string msg_IncorrectSoundParameters {
            get {
                return ResourceManager.GetString("msg_IncorrectSoundParameters", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Incorrect tonality element was passed..
        /// </summary>
        internal static string msg_IncorrectTonalityElement {
            get {
                return ResourceManager.GetString("msg_IncorrectTonalityElement", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to An N x 2 array of representing tonality elements ([pitch, [= 0] == &lt;full-length note&gt;, [0 &gt; A &gt; 1] == &lt;fraction of subordinated note&gt;]) was expected..
        /// </summary>
        internal static string msg_Nx2ArrayWasExpectedForTonality {
            get {
                return ResourceManager.GetString("msg_Nx2ArrayWasExpectedForTonality", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to An N x 5 array representing note elements ([pitch_1,..._N, [= 0] == &lt;full-length note&gt;, [0 &gt; A &gt; 1] == &lt;fraction of subordinated note&gt;]) was expected..
        /// </summary>
        internal static string msg_Nx5ArrayWasExpectedForNotes {
            get {
                return ResourceManager.GetString("msg_Nx5ArrayWasExpectedForNotes", resourceCulture);
            }
        }
    }
}
