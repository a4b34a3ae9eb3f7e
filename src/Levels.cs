/*
 * Holds a fixed catalogue of puzzle layouts, grouped under a string key, that the rest of the
 * program reads as plain data. Each entry is built from two square integer grids of equal size
 * plus one integer. The dictionary and every list in it are created anew each time the class is
 * instantiated. Nothing here checks or changes the data after it is built.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Has no methods or constructor of its own, so a caller creates an instance and reads the public
/// field directly. Because that field is an instance field and not static, each new Levels object
/// gets a separate copy of every grid, and edits made through one instance do not show up in
/// another.
/// </summary>
public class Levels
{

	/// <summary>
	/// The only key is "classic", and it is case-sensitive under the default string comparer.
	/// Indexing with any other key throws KeyNotFoundException, so use TryGetValue or ContainsKey
	/// if the key may vary. Within the list, entries are reached by zero-based index, and the grid
	/// size never shrinks from one entry to the next, going from 3×3 up to 7×7. In every entry the
	/// final integer is one more than the largest value in the first grid. For example, the first
	/// entry's grid holds only 0 and 1 and is paired with 2, and the entry whose grid reaches 20 is
	/// paired with 21. The first grid marks cells with small non-negative ids, and cells sharing an
	/// id appear as connected runs. The second grid's cells hold only -1, 0, 1 or 2. Rows such as
	/// {0,0,0,} end in a trailing comma, which a C# collection initializer accepts without adding
	/// an element, so every row still has exactly as many values as the grid has rows.
	/// </summary>
	public Dictionary<string, List<Level>> levels = new Dictionary<string, List<Level>>() {
		{
			"classic", new List<Level>() {

				new Level(
						new List<List<int>>() {
							new List<int>() {0,0,0},
							new List<int>() {0,1,0},
							new List<int>() {0,0,0}
						},
						new List<List<int>>() {
							new List<int>() {-1,-1,-1},
							new List<int>() {-1,-1,-1},
							new List<int>() {-1,0,-1}
						},
						2
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,0,0,},
							new List<int>() {0,0,1},
							new List<int>() {1,1,1}
						},
						new List<List<int>>() {
							new List<int>() {1,1,1},
							new List<int>() {1,-1,-1},
							new List<int>() {-1,-1,-1}
						},
						2
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,0,1,},
							new List<int>() {0,0,1},
							new List<int>() {2,2,3}
						},
						new List<List<int>>() {
							new List<int>() {2,2,0},
							new List<int>() {2,-1,-1},
							new List<int>() {-1,-1,2}
						},
						4
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,1,1,},
							new List<int>() {0,1,1},
							new List<int>() {0,2,2}
						},
						new List<List<int>>() {
							new List<int>() {-1,1,0},
							new List<int>() {-1,1,0},
							new List<int>() {-1,-1,1}
						},
						3
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,0,1,1,},
							new List<int>() {3,3,1,1},
							new List<int>() {3,3,1,1},
							new List<int>() {3,3,2,1}
						},
						new List<List<int>>() {
							new List<int>() {2,2,-1,-1},
							new List<int>() {0,-1,-1,0},
							new List<int>() {2,2,-1,2},
							new List<int>() {2,2,-1,-1}
						},
						4
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,1,1,2,},
							new List<int>() {0,3,3,2},
							new List<int>() {5,3,3,4},
							new List<int>() {6,6,6,4}
						},
						new List<List<int>>() {
							new List<int>() {-1,1,1,-1},
							new List<int>() {0,-1,-1,1},
							new List<int>() {-1,2,2,-1},
							new List<int>() {-1,-1,-1,0}
						},
						7
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,0,0,1,},
							new List<int>() {3,3,2,2},
							new List<int>() {4,4,4,4},
							new List<int>() {6,6,5,5}
						},
						new List<List<int>>() {
							new List<int>() {0,-1,-1,-1},
							new List<int>() {-1,-1,0,-1},
							new List<int>() {1,1,1,-1},
							new List<int>() {-1,-1,2,-1}
						},
						7
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,1,6,6,},
							new List<int>() {1,1,5,5},
							new List<int>() {2,4,4,7},
							new List<int>() {2,3,3,7}
						},
						new List<List<int>>() {
							new List<int>() {-1,-1,2,-1},
							new List<int>() {2,-1,0,-1},
							new List<int>() {-1,2,-1,-1},
							new List<int>() {1,0,0,1}
						},
						8
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,0,1,1},
							new List<int>() {0,0,1,1},
							new List<int>() {4,4,2,3},
							new List<int>() {4,4,3,3}
						},
						new List<List<int>>() {
							new List<int>() {1,0,2,1},
							new List<int>() {0,0,2,1},
							new List<int>() {2,2,-1,-1},
							new List<int>() {1,0,-1,-1}
						},
						5
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,1,1,2},
							new List<int>() {5,1,1,3},
							new List<int>() {5,4,4,3},
							new List<int>() {5,6,7,7}
						},
						new List<List<int>>() {
							new List<int>() {-1,2,1,-1},
							new List<int>() {-1,2,1,0},
							new List<int>() {0,1,-1,1},
							new List<int>() {0,-1,2,-1}
						},
						8
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,0,0,1},
							new List<int>() {3,2,2,1},
							new List<int>() {3,2,2,5},
							new List<int>() {4,5,5,5}
						},
						new List<List<int>>() {
							new List<int>() {-1,-1,-1,2},
							new List<int>() {2,0,0,2},
							new List<int>() {2,0,0,-1},
							new List<int>() {-1,1,1,1}
						},
						6
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,0,1,2},
							new List<int>() {3,3,1,2},
							new List<int>() {4,5,8,8},
							new List<int>() {4,6,7,7}
						},
						new List<List<int>>() {
							new List<int>() {0,1,1,-1},
							new List<int>() {1,2,1,1},
							new List<int>() {2,0,-1,-1},
							new List<int>() {2,-1,0,0}
						},
						9
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,1,1,1},
							new List<int>() {0,1,2,2},
							new List<int>() {4,3,2,2},
							new List<int>() {4,5,5,5}
						},
						new List<List<int>>() {
							new List<int>() {2,2,0,-1},
							new List<int>() {1,2,-1,-1},
							new List<int>() {2,-1,0,0},
							new List<int>() {0,1,1,1}
						},
						6
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,0,0,0,0},
							new List<int>() {2,1,1,1,1},
							new List<int>() {2,7,7,6,1},
							new List<int>() {2,7,7,6,5},
							new List<int>() {3,4,4,5,5}
						},
						new List<List<int>>() {
							new List<int>() {0,0,-1,-1,-1},
							new List<int>() {-1,-1,-1,-1,-1},
							new List<int>() {-1,1,-1,-1,1},
							new List<int>() {1,0,0,2,-1},
							new List<int>() {2,2,2,2,-1}
						},
						8
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,3,4,4,5},
							new List<int>() {0,3,2,4,5},
							new List<int>() {0,2,2,2,5},
							new List<int>() {0,1,2,6,6},
							new List<int>() {1,1,7,6,6}
						},
						new List<List<int>>() {
							new List<int>() {1,-1,-1,-1,1},
							new List<int>() {1,-1,-1,-1,2},
							new List<int>() {1,0,1,-1,2},
							new List<int>() {1,-1,2,0,0},
							new List<int>() {2,2,-1,0,0}
						},
						8
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,0,0,0,1},
							new List<int>() {2,2,2,2,1},
							new List<int>() {3,3,4,8,8},
							new List<int>() {3,3,5,8,7},
							new List<int>() {6,6,5,7,7}
						},
						new List<List<int>>() {
							new List<int>() {-1,-1,-1,-1,-1},
							new List<int>() {-1,-1,-1,-1,-1},
							new List<int>() {0,0,0,0,0},
							new List<int>() {2,2,2,2,2},
							new List<int>() {1,1,1,1,1}
						},
						9
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,0,0,0,5},
							new List<int>() {0,1,5,5,5},
							new List<int>() {1,1,4,6,6},
							new List<int>() {2,1,3,6,6},
							new List<int>() {2,3,3,7,7}
						},
						new List<List<int>>() {
							new List<int>() {-1,-1,-1,-1,-1},
							new List<int>() {-1,0,1,1,1},
							new List<int>() {0,0,0,1,0},
							new List<int>() {2,0,-1,1,1},
							new List<int>() {2,2,2,1,0}
						},
						8
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,1,7,7,7},
							new List<int>() {2,1,7,7,7},
							new List<int>() {2,1,6,6,6},
							new List<int>() {2,3,5,5,5},
							new List<int>() {2,4,5,5,5}
						},
						new List<List<int>>() {
							new List<int>() {2,-1,-1,-1,-1},
							new List<int>() {-1,2,0,0,1},
							new List<int>() {-1,2,0,0,0},
							new List<int>() {1,0,-1,-1,-1},
							new List<int>() {0,1,2,2,0}
						},
						8
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,1,1,1,9},
							new List<int>() {2,1,1,1,9},
							new List<int>() {3,3,8,8,8},
							new List<int>() {4,5,5,6,7},
							new List<int>() {4,5,5,6,7}
						},
						new List<List<int>>() {
							new List<int>() {2,-1,-1,-1,-1},
							new List<int>() {-1,2,2,1,0},
							new List<int>() {-1,-1,0,0,-1},
							new List<int>() {-1,2,1,-1,-1},
							new List<int>() {2,0,0,1,2}
						},
						10
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,0,1,1,2},
							new List<int>() {0,0,3,1,1},
							new List<int>() {5,5,3,1,1},
							new List<int>() {5,5,3,3,1},
							new List<int>() {5,5,4,4,4}
						},
						new List<List<int>>() {
							new List<int>() {-1,-1,-1,-1,-1},
							new List<int>() {0,0,-1,2,-1},
							new List<int>() {1,1,-1,2,0},
							new List<int>() {2,2,-1,-1,1},
							new List<int>() {0,0,0,-1,-1}
						},
						6
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,5,5,5,6,9},
							new List<int>() {0,1,5,6,6,9},
							new List<int>() {1,1,4,6,10,9},
							new List<int>() {1,4,4,4,10,8},
							new List<int>() {2,2,4,10,10,8},
							new List<int>() {3,2,7,7,8,8}
						},
						new List<List<int>>() {
							new List<int>() {-1,1,-1,-1,-1,-1},
							new List<int>() {1,-1,0,-1,-1,-1},
							new List<int>() {1,0,-1,2,-1,2},
							new List<int>() {2,2,1,1,-1,-1},
							new List<int>() {2,-1,0,0,1,-1},
							new List<int>() {0,2,1,-1,0,-1}
						},
						11
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,0,0,1,1,1},
							new List<int>() {0,8,8,7,2,1},
							new List<int>() {4,9,9,7,2,2},
							new List<int>() {4,4,9,7,2,3},
							new List<int>() {5,4,9,7,3,3},
							new List<int>() {5,6,6,7,10,10}
						},
						new List<List<int>>() {
							new List<int>() {-1,-1,-1,0,0,-1},
							new List<int>() {1,2,-1,-1,-1,2},
							new List<int>() {-1,-1,-1,-1,2,2},
							new List<int>() {-1,-1,1,1,0,-1},
							new List<int>() {-1,-1,0,1,1,2},
							new List<int>() {0,-1,-1,2,0,-1}
						},
						11
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,1,1,3,3,4},
							new List<int>() {0,2,2,3,3,5},
							new List<int>() {0,0,2,2,5,5},
							new List<int>() {9,9,10,10,10,5},
							new List<int>() {9,8,8,7,6,6},
							new List<int>() {9,8,8,7,7,7}
						},
						new List<List<int>>() {
							new List<int>() {-1,1,-1,-1,-1,-1},
							new List<int>() {1,1,-1,0,1,-1},
							new List<int>() {0,2,0,0,2,-1},
							new List<int>() {-1,-1,1,1,-1,0},
							new List<int>() {1,-1,-1,-1,2,2},
							new List<int>() {1,1,2,1,0,-1}
						},
						11
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,0,8,8,8,8},
							new List<int>() {0,0,7,9,9,9},
							new List<int>() {1,3,7,7,7,10},
							new List<int>() {2,3,7,6,6,6},
							new List<int>() {2,4,4,5,5,5},
							new List<int>() {2,2,4,4,11,11}
						},
						new List<List<int>>() {
							new List<int>() {0,0,0,0,-1,-1},
							new List<int>() {1,2,-1,1,0,-1},
							new List<int>() {1,-1,1,-1,-1,0},
							new List<int>() {-1,0,1,2,2,-1},
							new List<int>() {2,-1,-1,1,0,-1},
							new List<int>() {2,2,2,1,0,0}
						},
						12
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,0,0,1,1,2},
							new List<int>() {3,3,4,4,1,1},
							new List<int>() {5,5,4,4,9,11},
							new List<int>() {6,5,8,9,9,11},
							new List<int>() {6,5,7,7,9,10},
							new List<int>() {6,7,7,10,10,10}
						},
						new List<List<int>>() {
							new List<int>() {2,-1,-1,-1,-1,0},
							new List<int>() {1,2,2,-1,0,1},
							new List<int>() {2,-1,0,0,-1,-1},
							new List<int>() {-1,0,1,1,-1,0},
							new List<int>() {2,0,2,0,0,-1},
							new List<int>() {1,2,2,1,2,-1}
						},
						12
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,8,7,7,7,7},
							new List<int>() {1,8,8,9,6,6},
							new List<int>() {1,1,8,9,5,5},
							new List<int>() {1,3,3,9,5,5},
							new List<int>() {2,3,3,9,5,5},
							new List<int>() {2,2,4,4,4,4}
						},
						new List<List<int>>() {
							new List<int>() {-1,2,-1,1,1,1},
							new List<int>() {-1,2,1,2,2,2},
							new List<int>() {2,-1,0,2,1,-1},
							new List<int>() {1,-1,-1,0,1,1},
							new List<int>() {-1,2,2,0,0,0},
							new List<int>() {2,-1,2,2,0,0}
						},
						10
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,1,2,2,3,4},
							new List<int>() {0,0,0,3,3,4},
							new List<int>() {5,5,5,6,3,3},
							new List<int>() {5,5,5,6,10,10},
							new List<int>() {7,7,7,6,10,9},
							new List<int>() {7,8,9,9,9,9}
						},
						new List<List<int>>() {
							new List<int>() {-1,0,-1,-1,-1,2},
							new List<int>() {1,0,0,2,-1,-1},
							new List<int>() {2,2,-1,-1,0,0},
							new List<int>() {1,1,0,0,0,2},
							new List<int>() {1,1,-1,0,0,-1},
							new List<int>() {2,-1,2,1,-1,-1}
						},
						11
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,0,0,11,9,10},
							new List<int>() {1,1,0,11,9,10},
							new List<int>() {1,2,3,9,9,10},
							new List<int>() {1,3,3,8,8,7},
							new List<int>() {4,4,4,5,6,7},
							new List<int>() {4,4,4,5,6,7}
						},
						new List<List<int>>() {
							new List<int>() {2,2,-1,0,0,-1},
							new List<int>() {-1,-1,1,1,1,-1},
							new List<int>() {-1,0,2,2,1,1},
							new List<int>() {2,0,0,2,-1,-1},
							new List<int>() {1,1,-1,2,0,-1},
							new List<int>() {2,2,2,1,1,0}
						},
						12
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,4,4,5,6,7},
							new List<int>() {1,3,3,6,6,7},
							new List<int>() {1,2,9,7,7,7},
							new List<int>() {2,2,9,8,8,8},
							new List<int>() {11,12,9,9,9,9},
							new List<int>() {11,12,10,10,10,10}
						},
						new List<List<int>>() {
							new List<int>() {-1,2,-1,0,1,1},
							new List<int>() {-1,2,-1,2,2,2},
							new List<int>() {1,-1,1,0,0,2},
							new List<int>() {1,2,1,0,2,-1},
							new List<int>() {1,-1,0,0,0,2},
							new List<int>() {0,0,1,2,-1,-1}
						},
						13
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,0,0,1,1,2},
							new List<int>() {0,0,0,1,1,2},
							new List<int>() {5,4,3,3,3,2},
							new List<int>() {5,4,3,3,3,2},
							new List<int>() {5,7,7,8,9,9},
							new List<int>() {6,7,7,8,9,9}
						},
						new List<List<int>>() {
							new List<int>() {0,0,0,-1,2,1},
							new List<int>() {0,0,-1,-1,2,1},
							new List<int>() {-1,1,2,2,2,1},
							new List<int>() {2,-1,2,2,-1,-1},
							new List<int>() {2,-1,-1,1,-1,1},
							new List<int>() {2,0,0,-1,1,1}
						},
						10
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,0,0,11,11,10},
							new List<int>() {1,0,12,11,10,10},
							new List<int>() {1,12,12,9,10,10},
							new List<int>() {2,2,2,9,9,9},
							new List<int>() {3,3,5,8,7,7},
							new List<int>() {4,3,5,5,6,6}
						},
						new List<List<int>>() {
							new List<int>() {1,2,2,0,-1,-1},
							new List<int>() {-1,1,2,2,2,0},
							new List<int>() {0,0,0,-1,1,1},
							new List<int>() {0,0,-1,0,0,0},
							new List<int>() {1,1,-1,-1,0,1},
							new List<int>() {0,2,2,0,0,1}
						},
						13
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,0,0,0,0,1},
							new List<int>() {3,3,3,2,2,2},
							new List<int>() {3,4,5,2,2,11},
							new List<int>() {6,4,5,12,12,11},
							new List<int>() {6,4,5,10,10,10},
							new List<int>() {7,8,8,9,9,10}
						},
						new List<List<int>>() {
							new List<int>() {1,2,2,0,-1,-1},
							new List<int>() {1,2,-1,0,2,2},
							new List<int>() {1,-1,-1,0,2,-1},
							new List<int>() {-1,0,0,0,0,2},
							new List<int>() {1,0,0,1,1,-1},
							new List<int>() {1,1,2,2,2,0}
						},
						13
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,3,4,4,4,4},
							new List<int>() {0,3,5,5,5,5},
							new List<int>() {0,3,6,9,10,11},
							new List<int>() {0,3,7,8,10,11},
							new List<int>() {1,1,1,1,10,11},
							new List<int>() {2,2,2,2,10,11}
						},
						new List<List<int>>() {
							new List<int>() {0,0,-1,-1,-1,-1},
							new List<int>() {2,2,0,0,1,1},
							new List<int>() {0,0,-1,-1,1,1},
							new List<int>() {0,0,-1,-1,1,1},
							new List<int>() {0,0,1,1,2,2},
							new List<int>() {-1,-1,-1,-1,1,1}
						},
						12
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,5,6,6,6,6},
							new List<int>() {0,5,6,6,6,6},
							new List<int>() {0,5,6,6,6,6},
							new List<int>() {1,4,7,7,7,7},
							new List<int>() {2,3,8,8,8,8},
							new List<int>() {2,3,8,8,8,8}
						},
						new List<List<int>>() {
							new List<int>() {1,2,-1,-1,-1,-1},
							new List<int>() {1,2,-1,-1,-1,-1},
							new List<int>() {1,2,-1,-1,-1,-1},
							new List<int>() {2,1,2,2,2,2},
							new List<int>() {2,2,1,1,1,1},
							new List<int>() {2,2,0,0,0,0}
						},
						9
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,1,2,11,12,13,},
							new List<int>() {3,3,3,11,14,14},
							new List<int>() {20,4,10,11,15,16},
							new List<int>() {5,4,9,9,9,16},
							new List<int>() {6,4,8,18,19,16},
							new List<int>() {7,7,7,18,17,17}
						},
						new List<List<int>>() {
							new List<int>() {-1,1,-1,1,-1,1},
							new List<int>() {2,0,2,0,2,0},
							new List<int>() {-1,1,-1,1,-1,1},
							new List<int>() {2,0,2,0,2,0},
							new List<int>() {-1,1,-1,1,-1,1},
							new List<int>() {2,0,2,0,2,0}
						},
						21
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,10,10,6,6,5,4},
							new List<int>() {0,11,9,6,6,5,4},
							new List<int>() {0,11,9,9,8,8,4},
							new List<int>() {1,11,9,14,14,7,4},
							new List<int>() {1,11,12,12,13,7,4},
							new List<int>() {2,2,12,12,13,7,4},
							new List<int>() {3,3,3,3,3,7,4}
						},
						new List<List<int>>() {
							new List<int>() {-1,0,-1,1,-1,-1,-1},
							new List<int>() {1,-1,-1,1,1,2,-1},
							new List<int>() {1,-1,1,-1,0,-1,-1},
							new List<int>() {-1,2,1,1,-1,1,-1},
							new List<int>() {0,2,-1,-1,0,-1,-1},
							new List<int>() {0,0,2,2,0,2,-1},
							new List<int>() {1,1,1,-1,-1,2,1}
						},
						15
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,7,7,6,10,10,11},
							new List<int>() {1,7,7,6,10,10,11},
							new List<int>() {1,7,7,6,12,14,11},
							new List<int>() {2,8,8,6,12,14,11},
							new List<int>() {2,9,9,6,13,13,11},
							new List<int>() {2,9,9,6,4,5,5},
							new List<int>() {2,3,3,3,4,5,5}
						},
						new List<List<int>>() {
							new List<int>() {2,2,1,-1,-1,-1,-1},
							new List<int>() {-1,2,2,0,1,2,2},
							new List<int>() {1,0,0,0,-1,-1,2},
							new List<int>() {-1,0,-1,0,0,-1,1},
							new List<int>() {-1,0,2,1,2,0,0},
							new List<int>() {1,1,1,1,-1,1,-1},
							new List<int>() {0,0,0,2,2,1,1}
						},
						15
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,7,7,8,14,14,13},
							new List<int>() {0,7,7,8,2,13,13},
							new List<int>() {0,6,6,8,2,15,13},
							new List<int>() {0,5,4,8,2,15,12},
							new List<int>() {1,5,4,9,9,9,12},
							new List<int>() {1,3,4,10,10,12,12},
							new List<int>() {3,3,3,11,11,11,11}
						},
						new List<List<int>>() {
							new List<int>() {-1,1,-1,-1,2,-1,-1},
							new List<int>() {-1,1,1,-1,-1,0,1},
							new List<int>() {1,2,-1,0,1,0,2},
							new List<int>() {0,-1,0,2,2,0,-1},
							new List<int>() {-1,1,0,2,-1,-1,-1},
							new List<int>() {2,-1,1,1,-1,1,0},
							new List<int>() {2,1,-1,1,0,-1,-1}
						},
						16
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,9,9,10,10,10,10},
							new List<int>() {0,8,7,10,10,11,12},
							new List<int>() {1,1,7,7,11,11,12},
							new List<int>() {2,2,7,6,11,14,12},
							new List<int>() {3,3,6,6,14,14,12},
							new List<int>() {3,3,5,6,14,13,13},
							new List<int>() {4,4,4,4,14,13,13}
						},
						new List<List<int>>() {
							new List<int>() {1,1,0,1,1,1,1},
							new List<int>() {1,-1,-1,0,2,-1,1},
							new List<int>() {0,-1,0,1,2,1,1},
							new List<int>() {2,2,0,0,0,-1,0},
							new List<int>() {-1,-1,2,2,-1,-1,2},
							new List<int>() {2,0,-1,1,1,1,2},
							new List<int>() {2,2,-1,-1,0,0,0}
						},
						15
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,0,0,5,5,6,6},
							new List<int>() {0,1,1,7,7,7,6},
							new List<int>() {2,4,8,8,8,9,6},
							new List<int>() {2,4,10,10,9,9,13},
							new List<int>() {2,4,11,11,11,12,13},
							new List<int>() {3,4,15,15,14,13,13},
							new List<int>() {3,4,15,15,14,14,14}
						},
						new List<List<int>>() {
							new List<int>() {-1,-1,-1,2,-1,2,-1},
							new List<int>() {0,0,-1,2,2,-1,0},
							new List<int>() {-1,-1,2,2,0,-1,0},
							new List<int>() {2,-1,1,-1,0,0,0},
							new List<int>() {0,0,2,-1,-1,2,0},
							new List<int>() {-1,0,-1,-1,-1,2,1},
							new List<int>() {1,1,2,2,0,2,-1}
						},
						16
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,0,2,2,3,3,4},
							new List<int>() {1,1,1,1,1,1,4},
							new List<int>() {5,5,5,5,5,6,4},
							new List<int>() {7,7,7,7,8,6,4},
							new List<int>() {9,9,9,9,9,9,9},
							new List<int>() {10,10,12,12,13,13,14},
							new List<int>() {11,11,11,12,12,14,14}
						},
						new List<List<int>>() {
							new List<int>() {0,-1,0,2,0,-1,-1},
							new List<int>() {0,0,2,2,-1,-1,-1},
							new List<int>() {0,-1,-1,-1,-1,-1,2},
							new List<int>() {0,2,2,-1,-1,0,0},
							new List<int>() {0,2,2,2,1,1,-1},
							new List<int>() {0,0,-1,-1,0,-1,-1},
							new List<int>() {0,2,1,1,0,0,0}
						},
						15
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,0,5,5,11,10,14},
							new List<int>() {1,0,5,5,10,10,14},
							new List<int>() {1,0,6,6,10,12,14},
							new List<int>() {1,4,7,7,9,12,14},
							new List<int>() {1,4,7,7,9,12,13},
							new List<int>() {2,3,8,8,9,12,13},
							new List<int>() {2,3,8,8,9,13,13}
						},
						new List<List<int>>() {
							new List<int>() {-1,-1,1,2,0,-1,-1},
							new List<int>() {-1,0,0,0,1,1,1},
							new List<int>() {-1,2,1,-1,2,-1,2},
							new List<int>() {-1,-1,-1,-1,-1,-1,2},
							new List<int>() {1,-1,0,2,-1,2,-1},
							new List<int>() {-1,1,1,-1,-1,1,1},
							new List<int>() {2,1,0,2,2,0,0}
						},
						15
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,1,9,16,12,12,12},
							new List<int>() {0,1,9,11,10,10,13},
							new List<int>() {1,1,9,11,11,11,13},
							new List<int>() {2,7,7,7,7,7,13},
							new List<int>() {2,6,8,8,8,15,13},
							new List<int>() {2,2,4,4,5,15,14},
							new List<int>() {3,3,3,4,4,15,15}
						},
						new List<List<int>>() {
							new List<int>() {0,1,0,0,1,1,1},
							new List<int>() {1,-1,0,2,-1,0,-1},
							new List<int>() {1,0,0,0,2,1,1},
							new List<int>() {1,2,2,2,-1,1,1},
							new List<int>() {1,0,0,0,0,2,-1},
							new List<int>() {-1,-1,0,-1,1,2,1},
							new List<int>() {-1,1,0,0,2,2,0}
						},
						17
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,1,2,2,3,3,4},
							new List<int>() {0,0,2,2,2,5,4},
							new List<int>() {7,7,6,6,6,5,4},
							new List<int>() {8,8,8,9,9,10,10},
							new List<int>() {15,16,16,9,9,10,11},
							new List<int>() {15,16,9,9,9,10,10},
							new List<int>() {14,13,13,13,13,13,12}
						},
						new List<List<int>>() {
							new List<int>() {-1,0,1,-1,-1,-1,0},
							new List<int>() {1,-1,0,0,1,1,1},
							new List<int>() {2,-1,1,0,-1,2,2},
							new List<int>() {2,1,-1,-1,-1,-1,-1},
							new List<int>() {-1,0,2,-1,-1,2,-1},
							new List<int>() {2,0,1,2,2,1,-1},
							new List<int>() {-1,0,0,0,2,2,0}
						},
						17
						),
				new Level(
						new List<List<int>>() {
							new List<int>() {0,1,1,2,3,3,3},
							new List<int>() {2,2,2,2,3,4,3},
							new List<int>() {10,5,5,5,3,3,12},
							new List<int>() {9,5,6,5,11,11,11},
							new List<int>() {9,6,6,5,11,11,15},
							new List<int>() {9,6,7,11,11,11,14},
							new List<int>() {8,7,7,11,13,13,13}
						},
						new List<List<int>>() {
							new List<int>() {1,0,-1,-1,-1,-1,-1},
							new List<int>() {2,2,2,2,2,0,-1},
							new List<int>() {-1,2,-1,-1,2,2,1},
							new List<int>() {2,0,-1,1,0,-1,-1},
							new List<int>() {2,0,-1,1,1,0,-1},
							new List<int>() {0,0,0,2,2,1,0},
							new List<int>() {1,1,1,2,2,2,-1}
						},
						16
						)
			}
	}
	};
}
