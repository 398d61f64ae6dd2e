/*
 * Checks RT_Conv timecode conversion in 100 ns units, changing the shared static frame rate and
 * restoring it afterwards for later tests.
 */
using Xunit;

namespace PlayoutStudio.Tests
{
	public class RtConvTests
	{
		[Fact]
		public void TimecodeReadsLabelledFieldsAndARateOf0As25()
		{
			double rate = RT_Conv.m_vidProps.dblRate;
			try
			{
				RT_Conv.m_vidProps.dblRate = 0;
				// 1h 2m 3s is 3723 s, and 10 frames add 0.4 s only at 25 fps, so a rate of 0
				// counts as 25.
				Assert.Equal(37234000000L, RT_Conv.String2RT("01:02:03:10"));
				Assert.Equal(37234000000L, RT_Conv.String2RT("10f3s2m1h"));
				Assert.Equal(3000000000L, RT_Conv.String2RT("5m"));
				Assert.Equal("01:02:03:10", RT_Conv.RT2String(37234000000L));
				Assert.Equal("00:00:00:12", RT_Conv.RT2String(5000000));

				RT_Conv.m_vidProps.dblRate = 30;
				Assert.Equal("00:00:00:15", RT_Conv.RT2String(5000000));
				Assert.Equal(5000000L, RT_Conv.String2RT("15f"));
				Assert.Equal("00:00:00:01", RT_Conv.RT2String(RT_Conv.String2RT("00:00:00:01")));
			}
			finally
			{
				RT_Conv.m_vidProps.dblRate = rate;
			}
		}
	}
}
