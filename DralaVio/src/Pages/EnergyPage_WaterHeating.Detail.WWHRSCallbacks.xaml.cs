/*
 * Keeps the waste water heat recovery controls of the water heating page in step with the count,
 * the type and each other, and stores the resulting product codes. Callback_WWHRSCount enables the
 * first system's section for a count of 1 or more and the second for 2 or more. It moves disabled
 * selectors to "Not Applicable" and disabled numeric buttons to "0", and turns "Not Applicable"
 * back into "(NOT RECORDED)" when a section is enabled again. The manufacturer, model and version
 * callbacks clear the selections that depend on them, and the version callbacks look up the
 * product code. Every callback saves through SetData before it clears errors with RemoveError.
 */
using System;

using Xamarin.Forms;
using Plugin.Permissions;

using DralaVio.Core;
using DralaVio.ViewModels;
using DralaVio.Common;
using DralaVio.Access.Entities;
using DralaVio.Core.Modules;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_WaterHeating
    {
        public void Callback_WWHRSCount()
        {
            string strType = this.btnWWHRSType.Text;
            // The count button text must be an integer string; Convert.ToInt32 throws
            // FormatException on any other text.
            int intWWHRSCount = Convert.ToInt32(this.btnWWHRSCount.Text);

            if (intWWHRSCount >= 1)
            {
                this.lblSubTitle_WWHRS1.IsEnabled = true;

                this.lblWWHRSManufacturer1.IsEnabled = true;
                this.btnWWHRSManufacturer1.IsEnabled = true;
                if (this.btnWWHRSManufacturer1.Text == "Not Applicable")
                {
                    this.btnWWHRSManufacturer1.Text = "(NOT RECORDED)";
                }

                this.lblWWHRSModel1.IsEnabled = true;
                this.btnWWHRSModel1.IsEnabled = true;
                if (this.btnWWHRSModel1.Text == "Not Applicable")
                {
                    this.btnWWHRSModel1.Text = "(NOT RECORDED)";
                }

                this.lblWWHRSVersion1.IsEnabled = true;
                this.btnWWHRSVersion1.IsEnabled = true;
                if (this.btnWWHRSVersion1.Text == "Not Applicable")
                {
                    this.btnWWHRSVersion1.Text = "(NOT RECORDED)";
                }

                // For the first system only "Instantaneous" enables the shower counts; any other
                // type, including "Storage" and "None", enables the storage fields and zeroes the
                // shower counts.
                if (strType == "Instantaneous")
                {
                    this.lblSubTitle_WWHRS1_Instantaneous.IsEnabled = true;
                    this.lblWWHRSShowersBath1.IsEnabled = true;
                    this.btnWWHRSShowersBath1.IsEnabled = true;
                    this.lblWWHRSShowersNoBath1.IsEnabled = true;
                    this.btnWWHRSShowersNoBath1.IsEnabled = true;

                    this.lblSubTitle_WWHRS1_Storage.IsEnabled = false;
                    this.lblWWHRSStorageTotal1.IsEnabled = false;
                    this.btnWWHRSStorageTotal1.IsEnabled = false;
                    // Zeroed because the storage fields do not apply to an instantaneous system.
                    this.btnWWHRSStorageTotal1.Text = "0";
                    this.lblWWHRSStorageRecovery1.IsEnabled = false;
                    this.btnWWHRSStorageRecovery1.IsEnabled = false;
                    this.btnWWHRSStorageRecovery1.Text = "0";
                }
                else
                {
                    this.lblSubTitle_WWHRS1_Instantaneous.IsEnabled = false;
                    this.lblWWHRSShowersBath1.IsEnabled = false;
                    this.btnWWHRSShowersBath1.IsEnabled = false;
                    this.btnWWHRSShowersBath1.Text = "0";
                    this.lblWWHRSShowersNoBath1.IsEnabled = false;
                    this.btnWWHRSShowersNoBath1.IsEnabled = false;
                    this.btnWWHRSShowersNoBath1.Text = "0";

                    this.lblSubTitle_WWHRS1_Storage.IsEnabled = true;
                    this.lblWWHRSStorageTotal1.IsEnabled = true;
                    this.btnWWHRSStorageTotal1.IsEnabled = true;
                    this.lblWWHRSStorageRecovery1.IsEnabled = true;
                    this.btnWWHRSStorageRecovery1.IsEnabled = true;
                }
            }
            else
            {
                this.lblSubTitle_WWHRS1.IsEnabled = false;

                this.lblWWHRSManufacturer1.IsEnabled = false;
                this.btnWWHRSManufacturer1.IsEnabled = false;
                // With no systems, selectors show "Not Applicable" and numeric fields "0", so
                // nothing stale remains for SetData to save.
                this.btnWWHRSManufacturer1.Text = "Not Applicable";

                this.lblWWHRSModel1.IsEnabled = false;
                this.btnWWHRSModel1.IsEnabled = false;
                this.btnWWHRSModel1.Text = "Not Applicable";

                this.lblWWHRSVersion1.IsEnabled = false;
                this.btnWWHRSVersion1.IsEnabled = false;
                this.btnWWHRSVersion1.Text = "Not Applicable";

                this.lblSubTitle_WWHRS1_Instantaneous.IsEnabled = false;
                this.lblWWHRSShowersBath1.IsEnabled = false;
                this.btnWWHRSShowersBath1.IsEnabled = false;
                this.btnWWHRSShowersBath1.Text = "0";
                this.lblWWHRSShowersNoBath1.IsEnabled = false;
                this.btnWWHRSShowersNoBath1.IsEnabled = false;
                this.btnWWHRSShowersNoBath1.Text = "0";

                this.lblSubTitle_WWHRS1_Storage.IsEnabled = false;
                this.lblWWHRSStorageTotal1.IsEnabled = false;
                this.btnWWHRSStorageTotal1.IsEnabled = false;
                this.btnWWHRSStorageTotal1.Text = "0";
                this.lblWWHRSStorageRecovery1.IsEnabled = false;
                this.btnWWHRSStorageRecovery1.IsEnabled = false;
                this.btnWWHRSStorageRecovery1.Text = "0";
            }

            if (intWWHRSCount >= 2)
            {
                this.lblSubTitle_WWHRS2.IsEnabled = true;

                this.lblWWHRSManufacturer2.IsEnabled = true;
                this.btnWWHRSManufacturer2.IsEnabled = true;
                if (this.btnWWHRSManufacturer2.Text == "Not Applicable")
                {
                    this.btnWWHRSManufacturer2.Text = "(NOT RECORDED)";
                }

                this.lblWWHRSModel2.IsEnabled = true;
                this.btnWWHRSModel2.IsEnabled = true;
                if (this.btnWWHRSModel2.Text == "Not Applicable")
                {
                    this.btnWWHRSModel2.Text = "(NOT RECORDED)";
                }

                this.lblWWHRSVersion2.IsEnabled = true;
                this.btnWWHRSVersion2.IsEnabled = true;
                if (this.btnWWHRSVersion2.Text == "Not Applicable")
                {
                    this.btnWWHRSVersion2.Text = "(NOT RECORDED)";
                }

                // The second system always gets the instantaneous shower fields, whatever the
                // type; it has no storage fields. Example: count 2 and type "Storage" enables
                // storage for system 1 and showers for system 2.
                this.lblSubTitle_WWHRS2_Instantaneous.IsEnabled = true;
                this.lblWWHRSShowersBath2.IsEnabled = true;
                this.btnWWHRSShowersBath2.IsEnabled = true;
                this.lblWWHRSShowersNoBath2.IsEnabled = true;
                this.btnWWHRSShowersNoBath2.IsEnabled = true;
            }
            else
            {
                this.lblSubTitle_WWHRS2.IsEnabled = false;

                this.lblWWHRSManufacturer2.IsEnabled = false;
                this.btnWWHRSManufacturer2.IsEnabled = false;
                this.btnWWHRSManufacturer2.Text = "Not Applicable";

                this.lblWWHRSModel2.IsEnabled = false;
                this.btnWWHRSModel2.IsEnabled = false;
                this.btnWWHRSModel2.Text = "Not Applicable";

                this.lblWWHRSVersion2.IsEnabled = false;
                this.btnWWHRSVersion2.IsEnabled = false;
                this.btnWWHRSVersion2.Text = "Not Applicable";

                this.lblSubTitle_WWHRS2_Instantaneous.IsEnabled = false;
                this.lblWWHRSShowersBath2.IsEnabled = false;
                this.btnWWHRSShowersBath2.IsEnabled = false;
                this.btnWWHRSShowersBath2.Text = "0";
                this.lblWWHRSShowersNoBath2.IsEnabled = false;
                this.btnWWHRSShowersNoBath2.IsEnabled = false;
                this.btnWWHRSShowersNoBath2.Text = "0";
            }

            this.SetData();

            // The count error is cleared only for a real type with at least one system; for
            // example, type "None" or count 0 keeps it.
            if ((strType != "None") && (intWWHRSCount > 0))
            {
                this.RemoveError(ref this.lblWWHRSCount);
            }
        }

        public void Callback_WWHRSManufacturer1()
        {
            string strManufacturer = this.btnWWHRSManufacturer1.Text;

            // Only after loading does a new manufacturer reset model and version, since they
            // depend on it; while loading, the stored model and version are kept.
            if (this.bInitialized == true)
            {
                this.btnWWHRSModel1.Text = "(NOT RECORDED)";
                this.btnWWHRSVersion1.Text = "(NOT RECORDED)";
            }

            this.SetData();

            if (strManufacturer != "(NOT RECORDED)")
            {
                this.RemoveError(ref this.lblWWHRSManufacturer1);
            }
        }

        public void Callback_WWHRSModel1()
        {
            string strModel = this.btnWWHRSModel1.Text;

            if (this.bInitialized == true)
            {
                // A new model makes the chosen version invalid, so it returns to unrecorded;
                // loading keeps the stored value.
                this.btnWWHRSVersion1.Text = "(NOT RECORDED)";
            }

            this.SetData();

            if (strModel != "(NOT RECORDED)")
            {
                this.RemoveError(ref this.lblWWHRSModel1);
            }
        }

        public void Callback_WWHRSVersion1()
        {
            string            strType         = this.btnWWHRSType.Text;
            int               intCount        = Convert.ToInt32(this.btnWWHRSCount.Text);
            string            strManufacturer = this.btnWWHRSManufacturer1.Text;
            string            strModel        = this.btnWWHRSModel1.Text;
            string            strVersion      = this.btnWWHRSVersion1.Text;
            EntityPCDF_WWHRS  objPCDF         = null;

            // The lookup needs a type other than "None", at least one system and all three product
            // fields recorded; otherwise WWHRSCode1 becomes 0.
            if ((strType != "None") && (intCount >= 1) &&
                (strManufacturer != "(NOT RECORDED)") && (strModel != "(NOT RECORDED)") && (strVersion != "(NOT RECORDED)"))
            {
                objPCDF = UserInterface.Module_RdSAP_994.Find_PCDF_WWHRS(strType, strManufacturer, strModel, strVersion);
            }

            if (objPCDF != null)
            {
                // The product code goes straight into objEntity3, and SetData below saves it.
                this.objEntity3.WWHRSCode1 = objPCDF.ProductCode;
            }
            else
            {
                this.objEntity3.WWHRSCode1 = 0;
            }

            this.SetData();

            if (strVersion != "(NOT RECORDED)")
            {
                this.RemoveError(ref this.lblWWHRSVersion1);
            }
        }

        public void Callback_WWHRSShowersBath1()
        {
            string strType          = this.btnWWHRSType.Text;
            int    intCount         = Convert.ToInt32(this.btnWWHRSCount.Text);
            // Both shower counts are parsed because the rule depends on their sum.
            int    intShowersBath   = Convert.ToInt32(this.btnWWHRSShowersBath1.Text);
            int    intShowersNoBath = Convert.ToInt32(this.btnWWHRSShowersNoBath1.Text);

            this.SetData();

            // One shower of either kind is enough. Example: 0 with bath and 1 without gives a sum
            // of 1 and clears the errors on both labels.
            if ((strType == "Instantaneous") && ((intShowersBath + intShowersNoBath) > 0))
            {
                this.RemoveError(ref this.lblWWHRSShowersBath1);
                this.RemoveError(ref this.lblWWHRSShowersNoBath1);
            }
        }

        public void Callback_WWHRSShowersNoBath1()
        {
            // Delegates so that editing either shower count checks both labels against the same
            // sum.
            this.Callback_WWHRSShowersBath1();
        }

        public void Callback_WWHRSStorageTotal1()
        {
            string strType             = this.btnWWHRSType.Text;
            int    intStorageTotal     = Convert.ToInt32(this.btnWWHRSStorageTotal1.Text);
            int    intStorageRecovery  = Convert.ToInt32(this.btnWWHRSStorageRecovery1.Text);

            this.SetData();

            // Total storage must be positive and at least the recovery amount. Example: total 3
            // with recovery 2 clears the error; total 1 with recovery 2 keeps it.
            if ((strType == "Storage") && (intStorageTotal >= intStorageRecovery) && (intStorageTotal > 0))
            {
                this.RemoveError(ref this.lblWWHRSStorageTotal1);
            }
        }

        public void Callback_WWHRSStorageRecovery1()
        {
            string strType             = this.btnWWHRSType.Text;
            int    intStorageRecovery  = Convert.ToInt32(this.btnWWHRSStorageRecovery1.Text);

            this.SetData();

            // Only checks that recovery is positive; the total label is not re-checked here, so
            // its error may stay until the total is edited.
            if ((strType == "Storage") && (intStorageRecovery > 0))
            {
                this.RemoveError(ref this.lblWWHRSStorageRecovery1);
            }
        }

        public void Callback_WWHRSManufacturer2()
        {
            string strManufacturer = this.btnWWHRSManufacturer2.Text;

            // Same dependency reset as for the first system: a new manufacturer clears model and
            // version once loading is over.
            if (this.bInitialized == true)
            {
                this.btnWWHRSModel2.Text = "(NOT RECORDED)";
                this.btnWWHRSVersion2.Text = "(NOT RECORDED)";
            }

            this.SetData();

            if (strManufacturer != "(NOT RECORDED)")
            {
                this.RemoveError(ref this.lblWWHRSManufacturer2);
            }
        }

        public void Callback_WWHRSModel2()
        {
            string strModel = this.btnWWHRSModel2.Text;

            if (this.bInitialized == true)
            {
                // Only after loading does a new model reset the version.
                this.btnWWHRSVersion2.Text = "(NOT RECORDED)";
            }

            this.SetData();

            if (strModel != "(NOT RECORDED)")
            {
                this.RemoveError(ref this.lblWWHRSModel2);
            }
        }

        public void Callback_WWHRSVersion2()
        {
            string            strType         = this.btnWWHRSType.Text;
            int               intCount        = Convert.ToInt32(this.btnWWHRSCount.Text);
            string            strManufacturer = this.btnWWHRSManufacturer2.Text;
            string            strModel        = this.btnWWHRSModel2.Text;
            string            strVersion      = this.btnWWHRSVersion2.Text;
            EntityPCDF_WWHRS  objPCDF         = null;

            // Stricter than the first system: the second code is looked up only for
            // "Instantaneous" with at least two systems, matching the fields Callback_WWHRSCount
            // enables for system 2.
            if ((strType == "Instantaneous") && (intCount >= 2) &&
                (strManufacturer != "(NOT RECORDED)") && (strModel != "(NOT RECORDED)") && (strVersion != "(NOT RECORDED)"))
            {
                objPCDF = UserInterface.Module_RdSAP_994.Find_PCDF_WWHRS(strType, strManufacturer, strModel, strVersion);
            }

            if (objPCDF != null)
            {
                // Stored in WWHRSCode2; a failed or skipped lookup stores 0.
                this.objEntity3.WWHRSCode2 = objPCDF.ProductCode;
            }
            else
            {
                this.objEntity3.WWHRSCode2 = 0;
            }

            this.SetData();

            if (strVersion != "(NOT RECORDED)")
            {
                this.RemoveError(ref this.lblWWHRSVersion2);
            }
        }

        public void Callback_WWHRSShowersBath2()
        {
            string strType          = this.btnWWHRSType.Text;
            int    intCount         = Convert.ToInt32(this.btnWWHRSCount.Text);
            int    intShowersBath   = Convert.ToInt32(this.btnWWHRSShowersBath2.Text);
            int    intShowersNoBath = Convert.ToInt32(this.btnWWHRSShowersNoBath2.Text);

            this.SetData();

            // Also requires at least two systems, so shower counts for a disabled second system
            // never clear errors.
            if ((strType == "Instantaneous") && (intCount >= 2) && ((intShowersBath + intShowersNoBath) > 0))
            {
                this.RemoveError(ref this.lblWWHRSShowersBath2);
                this.RemoveError(ref this.lblWWHRSShowersNoBath2);
            }
        }

        public void Callback_WWHRSShowersNoBath2()
        {
            // Delegates so that both shower labels of the second system are checked against the
            // same sum.
            this.Callback_WWHRSShowersBath2();
        }
    }
}
