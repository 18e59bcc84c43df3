using System.ComponentModel;
using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// A label that shows a number with thousands separators; other text shows as it is. Bound to a
    /// list, it reads its value again whenever the list reports a changed item, which Mono's
    /// currency manager does not pass on to simple bindings.
    /// </summary>
    public class vshNumericLabel : Label
    {
        public vshNumericLabel()
        {
            DataBindings.CollectionChanged += (s, e) =>
            {
                var binding = e.Element as Binding;
                var list = binding == null ? null : binding.DataSource as IBindingList;
                if (e.Action == CollectionChangeAction.Add && list != null)
                    list.ListChanged += (sender, change) => { if (change.ListChangedType == ListChangedType.ItemChanged) binding.ReadValue(); };
            };
        }

        public override string Text
        {
            get { return base.Text; }
            set { decimal number; base.Text = decimal.TryParse(value, out number) ? number.ToString("#,0.###") : value; }
        }
    }
}
