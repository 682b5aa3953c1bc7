/*
 * Defines the base for the hosted GC editors. It keeps the shared GC and method editor and raises
 * StateChanged when a derived editor reports a change. Unless a derived editor overrides them,
 * Extract, Renew, ConsumablesChanged and DistributeStatusInfo walk the control tree. The walk
 * hands the call to each nearest nested GCComponentEditor, so nested editors pass it down to their
 * own children in turn.
 */
using System;
using System.Windows.Forms;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890
{
    /// <summary>
    /// The one operation that every component editor offers to a host.
    /// </summary>
    public interface IGCComponentEditor
    {
        void Extract();
    }

    /// <summary>
    /// Base of the GC component editors that a method editor hosts. Unless an editor overrides
    /// them, Extract, Renew, ConsumablesChanged and DistributeStatusInfo reach its child editors.
    /// </summary>
    public class GCComponentEditor : UserControl, IGCComponentEditor
    {
        protected GasChromatograph m_GC;
        /// <summary>
        /// This class never sets the flag; derived editors may.
        /// </summary>
        protected bool m_bReadOnlyMethod;
        private MethodEditor m_methodEditor;

        public event EventHandler StateChanged;

        /// <summary>
        /// Virtual, so a derived editor can react when the GC is assigned or assigned again.
        /// </summary>
        public virtual GasChromatograph GC
        {
            get { return m_GC; }
            set { m_GC = value; }
        }

        public virtual MethodEditor theMethodEditor
        {
            get { return m_methodEditor; }
            set { m_methodEditor = value; }
        }

        /// <summary>
        /// Defaults to the control's Name.
        /// </summary>
        public virtual string Label
        {
            get { return Name; }
        }

        public virtual string HelpTopic
        {
            get { return string.Empty; }
        }

        protected virtual void OnStateChanged(EventArgs e)
        {
            // Raises the event only when at least one handler is attached.
            if (StateChanged != null)
                StateChanged(this, e);
        }

        /// <summary>Hands a child editor's state change on as this editor's own.</summary>
        protected void comp_StateChanged(object sender, EventArgs e)
        {
            OnStateChanged(e);
        }

        public virtual void Extract()
        {
            ForEachChildEditor(this, editor => editor.Extract());
        }

        public virtual void Renew()
        {
            ForEachChildEditor(this, editor => editor.Renew());
        }

        public virtual void ConsumablesChanged()
        {
            ForEachChildEditor(this, editor => editor.ConsumablesChanged());
        }

        public virtual void DistributeStatusInfo(StatusEx statusEx)
        {
            ForEachChildEditor(this, editor => editor.DistributeStatusInfo(statusEx));
        }

        /// <summary>
        /// Searches depth-first through the Controls collections. A child that is a
        /// GCComponentEditor gets the action and is not searched further by this loop, while other
        /// containers, such as panels or group boxes, are searched. For example, Panel &gt;
        /// GroupBox &gt; editor reaches the editor, but an editor inside that editor is reached
        /// only through the outer editor's own call.
        /// </summary>
        private static void ForEachChildEditor(Control parent, Action<GCComponentEditor> action)
        {
            foreach (Control child in parent.Controls)
            {
                GCComponentEditor editor = child as GCComponentEditor;
                if (editor != null)
                    action(editor);
                else
                    ForEachChildEditor(child, action);
            }
        }
    }
}
