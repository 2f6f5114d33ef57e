namespace Client.Properties
{
    using System.Reflection;
    using System.Resources;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute(), global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]


    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("Client.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]

        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap _Documents_Generic
        {
            get
            {
                object obj = ResourceManager.GetObject(" Documents Generic", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap CopyHS
        {
            get
            {
                object obj = ResourceManager.GetObject("CopyHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap deselectAll
        {
            get
            {
                object obj = ResourceManager.GetObject("deselectAll", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Icon Documents_Generic
        {
            get
            {
                object obj = ResourceManager.GetObject("Documents_Generic", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap federalPatientsGroup
        {
            get
            {
                object obj = ResourceManager.GetObject("federalPatientsGroup", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Journal
        {
            get
            {
                object obj = ResourceManager.GetObject("Journal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Notebook
        {
            get
            {
                object obj = ResourceManager.GetObject("Notebook", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Paper_Ream
        {
            get
            {
                object obj = ResourceManager.GetObject("Paper Ream", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap patientGroup
        {
            get
            {
                object obj = ResourceManager.GetObject("patientGroup", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap selectAll
        {
            get
            {
                object obj = ResourceManager.GetObject("selectAll", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Документы
        {
            get
            {
                object obj = ResourceManager.GetObject("Документы", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Журналы
        {
            get
            {
                object obj = ResourceManager.GetObject("Журналы", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Консоль_администратора
        {
            get
            {
                object obj = ResourceManager.GetObject("Консоль_администратора", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Отчетность
        {
            get
            {
                object obj = ResourceManager.GetObject("Отчетность", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Разнарядка
        {
            get
            {
                object obj = ResourceManager.GetObject("Разнарядка", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Справочники
        {
            get
            {
                object obj = ResourceManager.GetObject("Справочники", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
