using System;
using System.Globalization;
using Selvolio.Shared.DataProvider.ServiceInternal;

// Saves the window placement given as LEFT TOP WIDTH HEIGHT, then reads it back with a new service.
double Arg(int i) => double.Parse(args[i], CultureInfo.InvariantCulture);

new RaWindowRestoreInfoS(typeof(Program)).Save(Arg(0), Arg(1), Arg(2), Arg(3), 0, 1);

var service = new RaWindowRestoreInfoS(typeof(Program));
if (!service.Load())
{
    Console.WriteLine("No placement saved.");
    return;
}

var placement = service.RaWindowRestoreInfoM;
Console.WriteLine($"Left {placement.Left}, Top {placement.Top}, Width {placement.Width}, Height {placement.Height}");
