// Stand-in for the phone (Android does not run here): starts the app and reads typed lines.
using System;
using System.IO;
using ToyDozerHost;

var phone = new Phone();
phone.Boot(args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "toydozer-phone"));
Console.WriteLine("Toy Dozer is running. " + Phone.Help);
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    Console.WriteLine(phone.Execute(line));
}
