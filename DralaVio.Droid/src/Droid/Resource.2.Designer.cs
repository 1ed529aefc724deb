#pragma warning disable 1591

namespace DralaVio.Droid
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
    public partial class Resource
    {
        static Resource()
        {
#pragma warning disable 612, 618
            Android.Runtime.ResourceIdManager.UpdateIdValues();
#pragma warning restore 612, 618
        }

        private Resource()
        {
        }

        public partial class Style
        {
            static Style()
            {
#pragma warning disable 612, 618
                Android.Runtime.ResourceIdManager.UpdateIdValues();
#pragma warning restore 612, 618
            }

            private Style()
            {
            }
        }
    }
}
#pragma warning restore 1591
