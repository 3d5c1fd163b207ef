// Runs a few library calls on a handle, an e-mail, a password and a message given on the command line.
using SybeTor;

if (args.Length < 4)
{
    Console.WriteLine("usage: <handle> <email> <password> <message>");
    return 1;
}

var (handle, email, password, message) = (args[0], args[1], args[2], args[3]);
var normalized = ChatRules.NormalizedHandle(handle);
Console.WriteLine($"handle {normalized}: valid {ChatRules.IsValidHandle(handle)}, look-up {ChatPath.Users(normalized)}");
Console.WriteLine($"email {ChatRules.NormalizedEmail(email)}: valid {ChatRules.IsValidEmail(email)}");
Console.WriteLine($"password valid {ChatRules.IsValidPassword(password)}");
foreach (var link in ChatRules.LinkSpans(message)) Console.WriteLine($"link {link.Start}-{link.End}: {link.Url}");
var now = DateTimeOffset.Now;
Console.WriteLine($"now: {ChatTime.List(now, now)} | {ChatTime.DayHeader(now)} | {ChatTime.Spoken(now)}");
return 0;
