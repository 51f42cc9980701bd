// A short tour of libBELLENIXCore8: a user logs in, a sensor address is read, and a licence file
// given on the command line is checked (without one, the no-licence result is shown).
using com.quaronix.UserManagment;
using libBELLENIXCore8.DTO.Metrology;
using libBELLENIXCore8.Licensing;

var manager = Manager.messageLoopSingleton;
var user = manager.AddNew();
manager.ChangeLogin<InvalidOperationException>(user, "Operator");
// PasswordChange and PasswordVerify wipe the password's memory, so each gets its own string.
manager.PasswordChange(user, new string("s3cret".ToCharArray()));

var login = new LoginViewModel();
var logged = login.Login("OPERATOR", new string("s3cret".ToCharArray()));
Console.WriteLine($"Logged in as: {logged?.Login ?? "nobody"} (password error: {login.PasswordError})");

var sensor = new SensorAddresses { RawValue = "X[3; 12]" };
Console.WriteLine($"Sensor raw value: card {sensor.GetRawValueCard()}, addresses {string.Join(", ", sensor.GetRawValueAddress()!)}");

string licencePath = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "no-such-licence.key");
var licence = await new LicenseChecker().CheckLicense(licencePath, "ExampleApp");
Console.WriteLine($"Licence {licencePath}: {licence.Result.Message} ({licence.Result.LocalizedMessage})");
