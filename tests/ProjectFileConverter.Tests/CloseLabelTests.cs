/*
 * Checks that closing the first of three CloseLabel tags removes it from its panel and shifts the
 * rest: the second moves to the origin, the third takes the second's old spot, and the panel keeps
 * the remaining file paths in their original order.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ProjectFileConverter.Tests
{
    public class CloseLabelTests
    {
        [Fact]
        public void ClosingTheFirstTag_MovesTheOthersIntoItsPlace()
        {
            var panel = new Panel { Width = 560, Height = 150 };
            var labels = new[] { "a.xml", "b.dxf", "c.tn3" }.Select(x => new CloseLabel(x, "/data/" + x)).ToList();
            foreach (var label in labels)
            {
                // MainForm がファイルを追加するときと同じ手順
                panel.Controls.Add(label);
                label.Sort(panel);
            }
            // Captured before the close, so the third tag can be checked against the slot the
            // second tag held.
            var secondLocation = labels[1].Location;

            var close = labels[0].Controls["btnClose"];
            // Control.OnClick is protected, so reflection raises the close button's Click the way
            // a user click would, without showing any form.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(close, new object[] { EventArgs.Empty });

            Assert.Equal(new Point(0, 0), labels[1].Location);
            Assert.Equal(secondLocation, labels[2].Location);
            Assert.Equal(new[] { "/data/b.dxf", "/data/c.tn3" }, panel.Controls.OfType<CloseLabel>().Select(x => x.FilePath));
        }
    }
}
