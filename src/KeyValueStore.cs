/*
 * Keeps pairs as single strings made of the key, a separator taken from the string table, and the
 * value, in insertion order, and converts them to and from newline-separated text.
 */
using System;
using System.Collections;

internal sealed class KeyValueStore
{
	private ArrayList fItemsList;
	public KeyValueStore()
	{
		fItemsList = new ArrayList();
	}
	public void Clear()
	{
		fItemsList.Clear();
	}
	public string GetValue(string aKey)
	{
		string content = String.Empty;
		
		int x = IndexOfKey(aKey);
		if (x != -1)
		{
			content = fItemsList[x].ToString();
			// Drops the key and exactly one following character, so the separator is treated as
			// one character long.
			content = content.Substring(aKey.Length+1);
		}
		return content;
	}
	public void SetValue(string aKey, string aValue)
	{
		int x = IndexOfKey(aKey);
		if (x == -1)
		{
			fItemsList.Add(aKey + StringTable.Get(1835178695) + aValue);
		}
		else
		{
			 fItemsList[x] =  (aKey + StringTable.Get(1835178695) + aValue);
		}
	}
	public int IndexOfKey(string aKey)
	{
		int theindex = -1;
		int position = 0;
		foreach (string anItem in fItemsList)
		{
			if (anItem.Length > aKey.Length)
			{
				// Returns the first item starting with the key plus separator; a loaded line
				// without a separator never matches any key.
				if (anItem.StartsWith(aKey + StringTable.Get(1835178695)))
				{
					theindex = position;
					break;
				}
			}
			position++;
		}
		return theindex;
	}
	public string ToText()
	{
		string text = string.Empty;
		foreach (string anItem in fItemsList)
		{
			text = text + anItem + System.Environment.NewLine;
		}
		return text;
	}
	public void LoadFromText(string stringValue)
	{
		Clear();
		// Empty lines are dropped and lines are stored as they are; a repeated key keeps only its
		// first occurrence reachable.
		string[] aLines = stringValue.Split(new string[1] { System.Environment.NewLine }, System.StringSplitOptions.RemoveEmptyEntries);
		foreach (string aLine in aLines)
		{
			fItemsList.Add(aLine);
		}
	}
}
