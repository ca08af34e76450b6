/*
 * Provides a search box for anatomy names. When update is 1, Update picks the text database for
 * idioma.ew, reads one column's values through UniDDatabaseCs into arrayOfNameOrTag, and clears
 * the search term. OnGUI lower-cases what the user types, lists the matching entries in a
 * scrolling one-column grid, and hands a clicked entry to searchV2 by setting target1 and search.
 * LateUpdate recomputes the field and grid rectangles from the onScreenControl scale factors.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class mysearchV2 : MonoBehaviour {

public TextAsset ddatabase;
public TextAsset dbus;
public TextAsset dbbr;
public TextAsset dbfr;
public TextAsset dbsp;
public TextAsset dbjp;
public int columnNumberOne;
public string columnTitleOne;
public string[] arrayOfNameOrTag;
public string[] arrayOfSearchPatterns;
public OperationType6 searchOperation;
private int currentIndex;
public int lowerIntPriKey;
public int upperIntPriKey;
public string stringPattern = string.Empty;
public int intKeyInTable;
public Texture lupa;

private Rect searchFieldRect;
private Rect resetDdButtonRect;
private Hashtable tagOrNameHashtable;
private Vector2 scrollPosition;
private int selectedCell;
private Rect gridRect;

/// <summary>
/// This static flag starts at 1, so the first Update loads the database; any script that sets it to
/// 1 forces a reload.
/// </summary>
public static int update = 1;
public static string anatomySearchTerm = string.Empty;

public void LateUpdate() {
	searchFieldRect = new Rect(Screen.width-135*onScreenControl.dsm,10,50*onScreenControl.dsm,35*onScreenControl.dsm);
	gridRect = new Rect(Screen.width-340*onScreenControl.dsm, 60*onScreenControl.dsm, 335*onScreenControl.dsm, 560*onScreenControl.dsy);
}

public void Update() {
if (update == 1) {
if (idioma.ew == "br") ddatabase = dbbr;
if (idioma.ew == "us") ddatabase = dbus;
if (idioma.ew == "fr") ddatabase = dbfr;
if (idioma.ew == "sp") ddatabase = dbsp;
if (idioma.ew == "jp") ddatabase = dbjp;
// The Latin modes use the Portuguese or English table, matching legendav4's choice of caption.
if (idioma.ew == "la-br") ddatabase = dbbr;
if (idioma.ew == "la-us") ddatabase = dbus;
arrayOfNameOrTag = null;
// The column title is read from the newly chosen database before AllSearchOperations uses it to
// pull values.
columnTitleOne = UniDDatabaseCs.GetColumnName(ddatabase,columnNumberOne);
// Clearing the term hides the result grid until the user types again.
anatomySearchTerm = string.Empty;
AllSearchOperations();
tagOrNameHashtable = UniDDatabaseCs.InitializeStringWithIndexHashtable(arrayOfNameOrTag);
// -1 means no cell is selected; OnGUI acts only on values of 0 or above.
selectedCell = -1;
update = 0;
}
}

public void AllSearchOperations() {
// Only br and us reassign the database here; for the other languages the table chosen in Update
// stays.
if (idioma.ew == "br") ddatabase = dbbr;
if (idioma.ew == "us") ddatabase = dbus;
 // The operation is compared by its enum name. All takes the whole column, Contains filters by
 // stringPattern, Between takes keys from lowerIntPriKey to upperIntPriKey, and any other
 // operation looks up intKeyInTable.
 if (searchOperation.ToString() == "All") arrayOfNameOrTag = UniDDatabaseCs.GetArrayOfTextInColumn(ddatabase,columnTitleOne); 
   else if (searchOperation.ToString() == "Contains") arrayOfNameOrTag = UniDDatabaseCs.GetArrayOfTextInColumnByPattern(ddatabase,columnTitleOne,searchOperation,stringPattern);
 	 else if (searchOperation.ToString() == "Between") arrayOfNameOrTag = UniDDatabaseCs.GetArrayOfTextInColumnByKey(ddatabase,columnTitleOne,searchOperation,lowerIntPriKey,upperIntPriKey);
		else arrayOfNameOrTag = UniDDatabaseCs.GetArrayOfTextInColumnByKey(ddatabase,columnTitleOne,searchOperation,intKeyInTable);
}

public void OnGUI() {
GUI.skin = botaoPele.myskin;
  anatomySearchTerm = GUI.TextField(searchFieldRect,anatomySearchTerm);
  GUI.DrawTexture(new Rect(Screen.width-115*onScreenControl.dsm, 14*onScreenControl.dsm, 20*onScreenControl.dsm, 20*onScreenControl.dsm), lupa, ScaleMode.ScaleToFit, true, 1.0f);

   if (anatomySearchTerm != string.Empty) {
   // Only the term is lower-cased, not the entries. For example, typing "Femur" becomes "femur"
   // and finds only entries that contain that lower-case text.
   anatomySearchTerm = anatomySearchTerm.ToLower();
   // The filtered list is rebuilt on every GUI event while the term is not empty.
   arrayOfSearchPatterns = ArrayStringContains(arrayOfNameOrTag,anatomySearchTerm);
   GUILayout.BeginArea(gridRect);
   scrollPosition = GUILayout.BeginScrollView (scrollPosition, GUILayout.Width (335*onScreenControl.dsm), GUILayout.Height (540*onScreenControl.dsy));
   selectedCell = GUILayout.SelectionGrid(selectedCell, arrayOfSearchPatterns, 1);
   GUILayout.EndScrollView ();
   GUILayout.EndArea();
    // After passing the cell's text to searchV2, the selection is reset to -1, so each click hands
    // off once and the same entry can be chosen again.
    if (selectedCell >= 0) {
    Debug.Log("Search from Drop Down Goes here");
    searchV2.target1 = arrayOfSearchPatterns[selectedCell];
    searchV2.search = 1;
    selectedCell = -1;
    }
   }
}

public string[] ArrayStringContains(string[] arrayStringInput, string anatomySearchTerm)
{
  // Matches are enqueued in input order, so the result keeps the column's order.
  int length = arrayStringInput.Length;
  Queue containsQueue = new Queue();
  for (int index = 0; index < length; index++) if (arrayStringInput[index].Contains(anatomySearchTerm)) containsQueue.Enqueue(arrayStringInput[index]);
  return UniDDatabaseCs.StringQueueToStringArray(containsQueue);
}}
