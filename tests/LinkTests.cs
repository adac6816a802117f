/*
 * Checks the link to the board: that it opens, that the money consistency check passes, how
 * StringToCharStar copies text, and the board's identity and driver state.
 */
using Xunit;

public class LinkTests {
    public LinkTests() {
        WelleDor.OpenMHE();
    }

    [Fact]
    public void OpenMHEReturnsZeroWithTheBoardThere() {
        Assert.Equal(0, WelleDor.OpenMHE());
    }

    [Fact]
    public void ConsistencyCheckIsEmptyWhileMoneyRecordsAgree() {
        // The stand-in answers a null pointer when the records agree.
        WelleDor.EnableInterface();
        // A coin of 20 in and a payout of 20 leave the money records in agreement.
        Board.BoardInsert(20, false);
        WelleDor.PayOut(20);
        Assert.Equal("", WelleDor.IMHEIConsistencyError(WelleDor.STANDARD_COIN_TIME, WelleDor.STANDARD_NOTE_TIME));
    }

    [Fact]
    public unsafe void StringToCharStarCopiesNumberLessOneAndTerminates() {
        sbyte[] Buffer = { 9, 9, 9, 9, 9 };
        fixed (sbyte* Output = Buffer) {
            // A Number of 4 leaves room for 3 characters plus the zero terminator, and the fifth
            // byte keeps its 9.
            WelleDor.StringToCharStar("ABCDE", Output, 4);
        }
        Assert.Equal(new sbyte[] { (sbyte)'A', (sbyte)'B', (sbyte)'C', 0, 9 }, Buffer);
    }

    [Fact]
    public void BoardIdentityAndDriverState() {
        Assert.NotEqual(0, WelleDor.SerialNumber());
        Assert.InRange(WelleDor.PlatformType(), WelleDor.GENOA_H8, WelleDor.GENOA_USB_MERGED);
        Assert.Equal(WelleDor.STANDARD_DRIVER, WelleDor.USBDriverStatus());
        WelleDor.USBDriverExit();
        Assert.Equal(WelleDor.DRIVER_EXIT, WelleDor.USBDriverStatus());
    }
}
