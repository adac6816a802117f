using System;
using System.Threading;

// Opens the board, pays out the value given as the argument, and reports what was paid.
int Value = args.Length > 0 ? int.Parse(args[0]) : 100;

Console.WriteLine("OpenMHE: " + WelleDor.OpenMHE());
Console.WriteLine("Consistency: \"" + WelleDor.IMHEIConsistencyError(WelleDor.STANDARD_COIN_TIME, WelleDor.STANDARD_NOTE_TIME) + "\"");
WelleDor.EnableInterface();
Console.WriteLine("CurrentValue: " + WelleDor.CurrentValue());
WelleDor.PayOut(Value);
while (WelleDor.LastPayStatus() == WelleDor.PAY_ONGOING) {
    Thread.Sleep(50);
}
Console.WriteLine("CurrentPaid: " + WelleDor.CurrentPaid() + ", LastPayStatus: " + WelleDor.LastPayStatus());
WelleDor.DisableInterface();
