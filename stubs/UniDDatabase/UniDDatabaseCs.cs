// Stand-in for UniDDatabase, the third-party text-table database the search uses, which can't be
// had: just the calls mysearchV2 makes, written from them. A table is a TextAsset's text: the
// first line holds the column titles, then one row a line, cells split by ';', the first column
// the integer key.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public enum OperationType6 { All, Contains, Between, Equal, Greater, Less }

public static class UniDDatabaseCs
{
	static string[][] Linhas (TextAsset database)
	{
		return database.text.Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0).Select(l => l.Split(';')).ToArray();
	}

	/// <summary>The column's text in each row that passes the filter, which gets the key and the text.</summary>
	static string[] Textos (TextAsset database, string columnTitle, Func<int, string, bool> filtro)
	{
		string[][] linhas = Linhas(database);
		int coluna = Array.IndexOf(linhas[0], columnTitle);
		return linhas.Skip(1).Where(r => filtro(int.Parse(r[0]), r[coluna])).Select(r => r[coluna]).ToArray();
	}

	/// <summary>The title of the column at that index, from 0.</summary>
	public static string GetColumnName (TextAsset database, int columnNumber) { return Linhas(database)[0][columnNumber]; }

	public static string[] GetArrayOfTextInColumn (TextAsset database, string columnTitle)
	{
		return Textos(database, columnTitle, (chave, texto) => true);
	}

	/// <summary>Contains: the texts that hold the pattern.</summary>
	public static string[] GetArrayOfTextInColumnByPattern (TextAsset database, string columnTitle, OperationType6 operation, string pattern)
	{
		return Textos(database, columnTitle, (chave, texto) => texto.Contains(pattern));
	}

	/// <summary>Between: the rows whose key lies from lower to upper, both included.</summary>
	public static string[] GetArrayOfTextInColumnByKey (TextAsset database, string columnTitle, OperationType6 operation, int lower, int upper)
	{
		return Textos(database, columnTitle, (chave, texto) => chave >= lower && chave <= upper);
	}

	/// <summary>Equal, Greater or Less than the key; no row for another operation.</summary>
	public static string[] GetArrayOfTextInColumnByKey (TextAsset database, string columnTitle, OperationType6 operation, int key)
	{
		return Textos(database, columnTitle, (chave, texto) =>
			operation == OperationType6.Equal ? chave == key :
			operation == OperationType6.Greater ? chave > key :
			operation == OperationType6.Less && chave < key);
	}

	/// <summary>Each text to its index.</summary>
	public static Hashtable InitializeStringWithIndexHashtable (string[] texts)
	{
		Hashtable tabela = new Hashtable();
		for (int i = 0; i < texts.Length; i++) tabela[texts[i]] = i;
		return tabela;
	}

	public static string[] StringQueueToStringArray (Queue queue) { return queue.Cast<string>().ToArray(); }
}
