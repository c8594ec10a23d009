// Stands in for the speech engine's three executables, which the program deploys from its resources
// as tts.exe, RecogPipe_vc9.exe and BuildList_vc9.exe; this one console program acts by the file name
// it runs as.
//   tts.exe <text file> <wav file>: speaks the UTF-8 text into the WAV by handing on to espeak-ng
//     (each line a clause).
//   RecogPipe_vc9.exe <word list> [<word list> ...]: listens for one phrase of the lists (one phrase
//     a line, words joined by "_"). Instead of a microphone it reads what the user says, as text, from
//     the first line appended to speech.in in the WELRELIX_STUBS folder after it starts; it hears
//     nothing (and ends with no result) after 10 s of silence or without the folder. It scores the
//     line against every phrase (0-100, by edit distance) and writes the best ten to stdout, best
//     first, one "phrase[!*@]score" a line.
//   BuildList_vc9.exe <names file> <word list file>: writes the word list for the names (one phrase a
//     line, words separated by spaces).
// speech.out in the WELRELIX_STUBS folder, one line per event:
//   say <text, lines joined by " / ">        (tts)
//   listen <word list file names>            (RecogPipe, once it listens)
//   heard <line read from speech.in>         (RecogPipe)
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Stubs;

static class SpeechEngineProgram
{
    private const int LISTEN_TIMEOUT_MS = 10000;

    static int Main(string[] args)
    {
        string name = Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location);
        if (name.Equals("tts", StringComparison.OrdinalIgnoreCase) && args.Length == 2)
        {
            return Speak(args[0], args[1]);
        }
        if (name.Equals("RecogPipe_vc9", StringComparison.OrdinalIgnoreCase) && args.Length > 0)
        {
            return Recognise(args);
        }
        if (name.Equals("BuildList_vc9", StringComparison.OrdinalIgnoreCase) && args.Length == 2)
        {
            File.WriteAllLines(args[1], File.ReadAllLines(args[0])
                .Select(line => Regex.Replace(line.Trim(), "\\s+", "_")).Where(line => line.Length > 0).Distinct());
            return 0;
        }
        Console.Error.WriteLine("Run as tts.exe, RecogPipe_vc9.exe or BuildList_vc9.exe.");
        return 2;
    }

    private static int Speak(string textFile, string waveFile)
    {
        StubChannel.Write("speech", "say " + string.Join(" / ", File.ReadAllLines(textFile)));
        ProcessStartInfo info = new ProcessStartInfo("espeak-ng", "-l 1000 -f \"" + textFile + "\" -w \"" + waveFile + "\"");
        info.UseShellExecute = false;
        using (Process espeak = Process.Start(info))
        {
            espeak.WaitForExit();
            return espeak.ExitCode;
        }
    }

    private static int Recognise(string[] wordLists)
    {
        List<string> phrases = wordLists.SelectMany(file => File.ReadAllLines(file))
            .Select(line => line.Trim()).Where(line => line.Length > 0).Distinct().ToList();
        string said = Listen(string.Join(" ", wordLists.Select(Path.GetFileName)));
        if (said == null)
        {
            return 0;
        }
        StubChannel.Write("speech", "heard " + said);
        said = Normalise(said);
        var results = phrases.Select(phrase => new { Phrase = phrase, Score = Score(said, Normalise(phrase)) })
            .Where(result => result.Score > 0).OrderByDescending(result => result.Score).Take(10);
        foreach (var result in results)
        {
            Console.WriteLine(result.Phrase + "[!*@]" + result.Score.ToString("0.0"));
        }
        return 0;
    }

    /// <summary>The first line appended to speech.in once listening starts, or null after the time-out.</summary>
    private static string Listen(string lists)
    {
        string heard = null;
        Stopwatch silence = Stopwatch.StartNew();
        Thread reader = StubChannel.Follow("speech", line => heard = heard ?? line,
            () => heard == null && silence.ElapsedMilliseconds < LISTEN_TIMEOUT_MS, true);
        StubChannel.Write("speech", "listen " + lists);
        reader.Join();
        return heard;
    }

    /// <summary>Lower case, words of letters and digits separated by single spaces.</summary>
    private static string Normalise(string text)
    {
        return Regex.Replace(Regex.Replace(text.ToLowerInvariant(), "[^\\p{L}\\p{Nd}]+", " "), " +", " ").Trim();
    }

    /// <summary>100 for the same words, falling with the edit distance between the two texts.</summary>
    private static double Score(string said, string phrase)
    {
        int[] previous = Enumerable.Range(0, phrase.Length + 1).ToArray();
        for (int i = 1; i <= said.Length; ++i)
        {
            int[] current = new int[phrase.Length + 1];
            current[0] = i;
            for (int j = 1; j <= phrase.Length; ++j)
            {
                int change = said[i - 1] == phrase[j - 1] ? 0 : 1;
                current[j] = Math.Min(Math.Min(current[j - 1] + 1, previous[j] + 1), previous[j - 1] + change);
            }
            previous = current;
        }
        int longer = Math.Max(said.Length, phrase.Length);
        return longer == 0 ? 0 : Math.Round(100.0 * (longer - previous[phrase.Length]) / longer, 1);
    }
}
