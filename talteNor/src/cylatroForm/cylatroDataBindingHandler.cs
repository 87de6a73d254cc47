/*
 * Keeps a list of data bindings and moves values between their controls and their bound objects in
 * both directions. loadIntoControls hands the work to each binding, while loadIntoObjects walks
 * every binding control of every binding. saveObjectsInDB first pulls the control values into the
 * objects and then saves each bound object, so a save writes what is currently on screen.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using prireTec;

namespace talteNor.cylatroForm
{
    public class cylatroDataBindingHandler
    {
        protected List<cylatroDataBinding> lDataBindings = new List<cylatroDataBinding>();

        /// <summary>
        /// Built fresh on each read. Entries whose Control is null are skipped, and a control that
        /// belongs to two bindings is listed twice.
        /// </summary>
        protected List<Control> lControls
        {
            get 
            {
                List<Control> lControls = new List<Control>();

                foreach (cylatroDataBinding oDataBinding in lDataBindings)
                {
                    foreach (cylatroDataBindingControl oDataBindingControl in oDataBinding.DataBindingControls)
                    {
                        if (oDataBindingControl.Control != null)
                            lControls.Add(oDataBindingControl.Control);
                    }
                }
                return lControls;
            }
        }

        /// <summary>
        /// There is no duplicate check, so a binding added twice is loaded and saved twice.
        /// </summary>
        public void addDataBinding(cylatroDataBinding oDataBinding)
        {
            lDataBindings.Add(oDataBinding);
        }

        public void removeDataBinding(cylatroDataBinding oDataBinding)
        {
            lDataBindings.Remove(oDataBinding);
        }

        public void loadIntoControls()
        {
            foreach (cylatroDataBinding oDataBinding in lDataBindings)
            {
                oDataBinding.loadIntoControls();
            }
        }

        public void loadIntoObjects()
        {
            foreach (cylatroDataBinding oDataBinding in lDataBindings)
            {
                foreach (cylatroDataBindingControl oDataBindingControl in oDataBinding.DataBindingControls)
                {
                    oDataBindingControl.loadIntoObject();
                }
            }
        }

        public void saveObjectsInDB()
        {
            this.loadIntoObjects();
                
            // Runs only after loadIntoObjects, so each object already holds its control's value;
            // bindings and their objects are saved in insertion order.
            foreach (cylatroDataBinding oDataBinding in lDataBindings)
            {
                foreach (cylatroObject oObject in oDataBinding.BoundObjects)
                {
                    oObject.saveInDB();
                }
            }            
        }
    }
}
