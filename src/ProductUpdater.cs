/*
 * Holds two empty private methods and no fields, so it performs no work.
 */
using System.Windows.Forms;
using PosInterface;

namespace Start
{
    class ProductUpdater
    {
        private void ChangeRem()
        {

        }
        private void ChangePrice()
        {
        }
    }
}
