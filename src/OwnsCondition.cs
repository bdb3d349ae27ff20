using System;
using System.Collections.Generic;

namespace Quest
{
	/// <summary>
	/// Condition to see whether a player owns an item or not.
	/// </summary>
    public class OwnsCondition : Condition
    {
        private bool isNot;
        private string item;
        private List<string> inventory;

		/// <summary>
		/// Create condition to evaluate whether a player owns an item or not.
		/// </summary>
		/// <param name="isNot">Track whether ownership is inverted.</param>
		/// <param name="item">Item name.</param>
		/// <param name="inventory">Inventory of player as a list of item names.</param>
        public OwnsCondition(bool isNot, string item, List<string> inventory)
        {
           // The inventory list is held by reference, so later moves into or out of it change what
           // this condition sees.
           this.isNot = isNot;
           this.item = item;
           this.inventory = inventory;
        }

		/// <summary>
		/// See whether player owns an item or not.
		/// </summary>
		/// <returns>Returns the result of evaluating whether the player owns an item or not.</returns>
        public bool Evaluate()
        {
           // A missing item and a null item both count as not owned, so an empty inventory
           // evaluates false unless inverted.
           bool result = inventory.Contains(item);
           if (isNot)
           {
              // With isNot the result is flipped, so "not owns key" is true when the key is
              // absent.
              result = !result;
           }
           return result;
        }
    }
}
