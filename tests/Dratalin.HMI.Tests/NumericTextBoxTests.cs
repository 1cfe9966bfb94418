using Dratalin.HMI;
using Xunit;

public class NumericTextBoxTests
{
	[Fact]
	public void TextStaysWithinLimits()
	{
		var box = new NumericTextBox();
		box.MinLimit = 0;
		box.MaxLimit = 100;
		box.Text = "50";
		int changed = 0;
		box.TextChanged += (s, e) => changed++;
		box.Text = "150";
		Assert.Equal("50", box.Text);
		box.Text = "75";
		Assert.Equal("75", box.Text);
		Assert.Equal(1, changed);
	}
}
