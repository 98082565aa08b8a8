/*
 * Prints the result of SetTimeInfoToXml for the current local time, then nests one text item,
 * taken from the first argument or "Hello", in one program inside a new screen and prints that
 * screen's XML.
 */
using System;
using System.Xml;
using SDKLibrary;

// Builds a clock command and a screen with one program holding one text item, and prints both.
string text = args.Length > 0 ? args[0] : "Hello";
string sdkGuid = Guid.NewGuid().ToString();

TimeInfo timeInfo = new TimeInfo();
timeInfo.time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
Console.WriteLine(timeInfo.SetTimeInfoToXml(sdkGuid));

XmlDocument doc = new XmlDocument();
ScreenParam screen = new ScreenParam();
screen.isNewScreen = true;
XmlElement screenNode = screen.GetXmlElement(doc);

ProgramParam program = new ProgramParam();
program.guid = Guid.NewGuid().ToString();
program.name = "program 1";
XmlElement programNode = program.GetXmlElement(doc);

TextAreaItemParam textItem = new TextAreaItemParam();
textItem.name = "text 1";
textItem.text = text;
// The tree is built from the bottom up: the text item goes into the program, then the program goes
// into the screen.
programNode.AppendChild(textItem.GetXmlElement(doc));

screenNode.AppendChild(programNode);
// Only the screen element is printed, with no XML declaration or "sdk" wrapper.
Console.WriteLine(screenNode.OuterXml);
