/*
 * Snapshots each recorded request's URL and form-post parameters, runs the plug-in on the
 * recording event, then prints a report by comparing the snapshots with what is left in the test.
 * The snapshots are keyed by the request and parameter objects themselves, so the comparison finds
 * requests and parameters the plug-in changed in place or removed. Every request left after the
 * plug-in must be one of the recorded ones, or the URL lookup throws KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.TestTools.WebTesting;

namespace Inventory.TestRecorderExtensions.Example
{
    // Does the recorder's part: records a web test (RecordedCompanyTest), hands it to ControlIDShrinker after the
    // dynamic parameter detection, and prints what the plug-in made of it.
    public static class Program
    {
        public static void Main()
        {
            var e = RecordedCompanyTest.Create();

            // What was recorded, to compare with afterwards (the plug-in changes these objects in place).
            var recordedItems = e.RecordedWebTest.Items.ToList();
            // The URL is copied as a string now because the plug-in may change the request's Url
            // in place.
            var recordedUrls = recordedItems.ToDictionary(item => item, item => ((WebTestRequest)item).Url);
            // Each parameter's text is captured before the plug-in runs, while the parameter
            // object itself stays the key used to find it afterwards.
            var recordedParameters = recordedItems.ToDictionary(item => item, item => RecordedParameters((WebTestRequest)item));

            Console.WriteLine("Recorded: " + e.RecordedWebTest.Items.Count + " requests, " + e.RecordedWebTestResult.Children.Count + " result pages");
            RunPlugin(e);
            Console.WriteLine("ControlIDShrinker.PostWebTestDynamicParameterDetection done, RecordedWebTestModified = " + e.RecordedWebTestModified);

            Console.WriteLine();
            Console.WriteLine("Removed requests:");
            // Removed requests are the recorded ones no longer found in the test's item list.
            foreach (var item in recordedItems.Where(item => !e.RecordedWebTest.Items.Contains(item)))
                Console.WriteLine("  " + recordedUrls[item]);

            foreach (WebTestRequest request in e.RecordedWebTest.Items)
            {
                var body = request.Body as FormPostHttpBody;
                Console.WriteLine();
                Console.WriteLine((body == null ? "GET  " : "POST ") + request.Url);
                Console.WriteLine("     was " + recordedUrls[request]);
                if (body == null)
                    continue;

                var removed = new List<string>();
                // Three cases per recorded parameter: gone from the body, it is listed under
                // removed; changed, the current text is printed, padded to 48 characters, beside
                // the recorded one, e.g. "a = 2 ... was a = 1"; unchanged, it is printed once.
                // Parameters the plug-in added were never recorded and are not shown.
                foreach (var recorded in recordedParameters[request])
                {
                    var parameter = recorded.Key;
                    var now = parameter.Name + " = " + parameter.Value;
                    if (!body.FormPostParameters.Contains(parameter))
                        removed.Add(recorded.Value.Substring(0, recorded.Value.IndexOf(" = ")));
                    else if (now != recorded.Value)
                        Console.WriteLine(String.Format("  {0,-48} was {1}", now, recorded.Value));
                    else
                        Console.WriteLine("  " + now);
                }
                Console.WriteLine("  removed: " + String.Join(", ", removed.ToArray()));
            }

            Console.WriteLine();
            Console.WriteLine("Plug-in references:");
            // A reference whose type could not be loaded prints a placeholder instead of the type
            // name.
            foreach (var reference in e.RecordedWebTest.WebTestPluginReferences)
                Console.WriteLine("  " + reference.DisplayName + ": " + (reference.Type == null ? "(type not loaded)" : reference.Type.FullName));

            Console.WriteLine("Data sources:");
            foreach (var dataSource in e.RecordedWebTest.DataSources)
                Console.WriteLine(String.Format("  {0}: {1}, {2}, {3}, tables {4}", dataSource.Name, dataSource.Provider, dataSource.Connection,
                    dataSource.AccessMethod, String.Join(", ", dataSource.Tables)));
        }

        // The plug-in writes its log to log.txt in the temporary folder.
        private static void RunPlugin(PostWebTestRecordingEventArgs e)
        {
            // The plug-in is called with a null sender; reading log.txt afterwards needs the
            // plug-in to have written it, or ReadAllLines throws.
            new ControlIDShrinker().PostWebTestDynamicParameterDetection(null, e);
            var log = Path.Combine(Path.GetTempPath(), "log.txt");
            Console.WriteLine("The plug-in logged " + File.ReadAllLines(log).Length + " lines to " + log);
        }

        // Each form-post parameter of the request with its recorded "name = value".
        private static List<KeyValuePair<FormPostParameter, string>> RecordedParameters(WebTestRequest request)
        {
            var parameters = new List<KeyValuePair<FormPostParameter, string>>();
            var body = request.Body as FormPostHttpBody;
            // A GET request has no form-post body and yields an empty list.
            if (body != null)
            {
                foreach (var parameter in body.FormPostParameters)
                    parameters.Add(new KeyValuePair<FormPostParameter, string>(parameter, parameter.Name + " = " + parameter.Value));
            }
            return parameters;
        }
    }
}
