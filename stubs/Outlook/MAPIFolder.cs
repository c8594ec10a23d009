// Stand-in for Outlook's default contacts folder (MAPIFolder). Its items are read from outlook.in in the
// WELRELIX_STUBS folder each time Items is asked for, one item a line:
//   FirstName|LastName|Mobile|Business|Home|Other    a contact; an empty or missing field is unset (null)
//   DL:Name                                          a distribution list, which shares the contacts folder
// Blank lines and lines starting with # are skipped. No outlook.in: an empty folder. Nothing is written.
using System.Collections.Generic;
using System.IO;
using Stubs;

namespace Microsoft.Office.Interop.Outlook
{
    public class MAPIFolder
    {
        public Items Items
        {
            get
            {
                List<object> items = new List<object>();
                if (StubChannel.Exists("outlook.in"))
                {
                    foreach (string text in File.ReadAllLines(Path.Combine(StubChannel.Folder, "outlook.in")))
                    {
                        string line = text.Trim();
                        if (line.Length == 0 || line.StartsWith("#"))
                        {
                            continue;
                        }
                        if (line.StartsWith("DL:"))
                        {
                            items.Add(new DistListItem());
                            continue;
                        }
                        string[] fields = line.Split('|');
                        items.Add(new ContactItem(Field(fields, 0), Field(fields, 1), Field(fields, 2), Field(fields, 3), Field(fields, 4), Field(fields, 5)));
                    }
                }
                return new Items(items);
            }
        }

        private static string Field(string[] fields, int index)
        {
            return index < fields.Length && fields[index].Trim().Length > 0 ? fields[index].Trim() : null;
        }
    }
}
