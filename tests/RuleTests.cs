using Xunit;
using static FdoLinestyle.FdoLinestyle;
using static FdoLinestyle.Tests.Acad;

namespace FdoLinestyle.Tests
{
    public class RuleTests
    {
        [Fact]
        public void ArcFlagsFollowBulgeAndSweep()
        {
            // A counterclockwise bulge of 2 (253.7 degrees, radius 1.25), then a 90 degree arc.
            using (Fdols(Drawing("LWPOLYLINE 70 0 10 1 20 1 42 2 10 3 20 1", "ARC 10 5 20 1 40 2 50 0 51 90")))
                Assert.Equal("M 1.000,1.000 A 1.250,1.250 0 1 0 3.000,1.000M 7.000,1.000 A 2.000,2.000 0 0 0 5.000,3.000", m_sRes);
            // A closed polyline whose closing segment, from its last vertex back to its first, bulges by 0.5.
            using (Fdols(Drawing("LWPOLYLINE 70 1 10 1 20 1 10 3 20 1 42 0.5")))
                Assert.Equal("M 1.000,1.000 L 3.000,1.000 A 1.250,1.250 0 0 0 1.000,1.000Z ", m_sFillRes);
        }

        [Theory]
        [InlineData(0, 0, "'Left'", "'Baseline'", "1.000", "2.000")]
        [InlineData(2, 1, "'Right'", "'Bottom'", "3.000", "4.000")]
        [InlineData(4, 3, "'Center'", "'Top'", "3.000", "4.000")]
        [InlineData(0, 2, "'Left'", "'Halfline'", "3.000", "4.000")]
        public void TextAlignmentPicksModesAndPoint(int horizontal, int vertical, string horAlign, string verAlign, string x, string y)
        {
            // Position (1,2), alignment point (3,4): only the default alignment, left on the baseline, writes Position.
            using (Fdols(Drawing("TEXT 1 T 10 1 20 2 11 3 21 4 40 1 72 " + horizontal + " 73 " + vertical)))
                Assert.Equal(new[] { horAlign, verAlign, x, y }, new[] { m_sTxtHorAlign, m_sTxtVerAlign, m_sTxtX, m_sTxtY });
        }

        [Fact]
        public void CancelledPointOrEmptySelectionChangesNothing()
        {
            m_sRes = "kept";
            m_sFillRes = "kept";
            // Nothing picked, then everything picked and nothing passing the filter.
            Assert.Null(Fdols(Sample, ""));
            Assert.Null(Fdols(Drawing("POINT 10 1 20 1")));
            // Esc at the first point, then at the second.
            Run(fdoLs, Sample, "", "20,0", "ALL");
            Run(fdoLs, Sample, "0,0", "", "ALL");
            Assert.Null(Window<SymbolDefResult>());
            Assert.Equal(new[] { "kept", "kept" }, new[] { m_sRes, m_sFillRes });
        }
    }
}
