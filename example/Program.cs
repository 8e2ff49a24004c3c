// Loads a DDiXContent file, shows what it holds and what its validation reported, logs the run
// and writes the content back out beside the input.
using ACL.Data;
using BRARETIA.IO;

// Exit code 2 means no input path was given, kept apart from the 0 and 1 that report validation.
if (args.Length < 1)
{
    Console.WriteLine("usage: dotnet run --project example -- <ddixcontent.xml> [output.xml]");
    return 2;
}

string input = args[0];
// Without a second argument the output goes beside the input: "data.xml" becomes "data.out.xml",
// because ChangeExtension replaces only the last extension.
string output = args.Length > 1 ? args[1] : Path.ChangeExtension(input, ".out.xml");

var content = new Content();
IValidation validation = new Validation();
// Load failures are recorded in validation, so the listing below still shows what was read.
content.LoadXmlFile(input, validation);

Console.WriteLine($"callingae={content.CallingAE} calledae={content.CalledAE}");
foreach (var request in content.RequestList)
    Console.WriteLine($"request  {request.GetType().Name} id={request.Id} classname={request.ClassName}");
foreach (var response in content.ResponseList)
    Console.WriteLine($"response {response.GetType().Name} id={response.Id} classname={response.ClassName} status={response.Status}");
foreach (var entry in validation.FailList)
    Console.WriteLine($"failure  {entry.Message}");

// The using statement disposes what Hook returns right after the single Info call.
using (BRARETIA.IO.Log.Log.Hook(entry => Console.WriteLine($"log      {entry.GenText()}")))
    BRARETIA.IO.Log.Log.Info($"example loaded '{input}'", $"requests={content.RequestList.Count} responses={content.ResponseList.Count} ok={validation.Ok}");

content.GenXml(output);
Console.WriteLine($"written  {output}");
// Exit code 1 when any failure was recorded, else 0.
return validation.Ok ? 0 : 1;
