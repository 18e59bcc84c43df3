/*
 * Tests the code-merge form, which moves the voucher lines of one account code onto another. Both
 * tests go through Merge, which picks the two codes, clicks OK while answering Yes to the messages
 * raised, and returns those messages. The tests then check tArticleDetails directly.
 */
using System.Windows.Forms;
using Accounting;
using Xunit;

namespace Start.Tests
{
    public class MergeCodeTests
    {
        /// <summary>
        /// The out parameter is filled from a local after Ui.Run, because C# does not allow an out
        /// parameter to be used inside a lambda.
        /// </summary>
        private static System.Collections.Generic.List<string> Merge(int code1, int code2, out bool closed)
        {
            System.Collections.Generic.List<string> messages = null;
            bool formClosed = false;
            Ui.Run(() =>
            {
                var form = new frmMergeCode();
                form.Show();
                Ui.Find<SelectCodeNew>(form, "cmxName1").SelectedValue = code1;
                Ui.Find<SelectCodeNew>(form, "cmxName2").SelectedValue = code2;
                messages = Ui.Answering(() => Ui.Find<Button>(form, "btnOk").PerformClick(), DialogResult.Yes);
                // IsDisposed is read inside the Ui.Run callback, before Ui.Run returns.
                formClosed = form.IsDisposed;
            });
            closed = formClosed;
            return messages;
        }

        [Fact]
        public void MergeMovesThePostingsOfTheRedundantCodeAndReportsSuccess()
        {
            int redundant = Db.Code("9101", "صندوق دوم"), target = Db.Code("9102", "صندوق");
            int article = Db.Article(1, 1, "1403/01/10");
            Db.Line(article, redundant, 1000, 0);
            Db.Line(article, target, 0, 1000);

            var messages = Merge(redundant, target, out bool closed);

            // The result is expected as the second message shown.
            Assert.Equal("ترکیب کد با موفقیت انجام شد", messages[1]);
            Assert.True(closed);
            Assert.Equal(0L, Db.Scalar("select count(*) from dbo.tArticleDetails where xCode_ = @p0", redundant));
            // Both lines of the article now belong to the target: its own line and the one moved
            // from the redundant code.
            Assert.Equal(2L, Db.Scalar("select count(*) from dbo.tArticleDetails where xCode_ = @p0 and xArticle_ = @p1", target, article));
        }

        [Fact]
        public void MergingACodeWithItselfReportsFailureAndChangesNothing()
        {
            int code = Db.Code("9201", "بانک");
            int article = Db.Article(1, 2, "1403/01/11");
            Db.Line(article, code, 500, 0);

            var messages = Merge(code, code, out bool closed);

            Assert.Equal("ترکیب کد انجام نشد", messages[1]);
            // The single line stays on the code, so merging a code with itself neither moves nor
            // deletes it.
            Assert.Equal(1L, Db.Scalar("select count(*) from dbo.tArticleDetails where xCode_ = @p0", code));
        }
    }
}
