// Starts Journal's launcher activity on the stand-in device, with its data in the folder given
// (default device-data/), and plays the user through the commands read from standard input.
using System;

return Device.Phone.Run(typeof(Journal.MainActivity).Assembly, args.Length > 0 ? args[0] : "device-data", Console.In, Console.Out);
