namespace Aspose.Workflow.Xpdl21 {
    using Aspose.Workflow.Xpdl;
    using Aspose.Workflow.Xpdl.Impl;

    /// <summary>
    /// Contains a list of Assignment objects.
    /// 
    /// @see Assignment
    /// </summary>
    public class Assignments : XpdlCollectionImpl {
        
        /// <summary>
        /// Constructs the Assignments object with the specified parent.
        /// </summary>
        /// <param name="parent">Parent of the new Assignments object
        /// </param>
        public Assignments(IParent parent) : 
                base(parent, typeof(Assignment)) {
        }

        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="assignments">the variable to clone</param>
        public Assignments(IParent parent, Assignments assignments) : 
                base(parent, typeof(Assignment)) {
            // Adds the same Assignment instances, so the clone and the source share elements
            // rather than copies. Throws if assignments is null.
            this.AddRange(assignments);
        }
		
        /// <summary>
        /// Constructs the Assignments object from the specified array.
        /// </summary>
        /// <param name="val">the array of Assignment objects to clone
        /// </param>
		public Assignments(IParent parent, Assignment[] val) : 
                base(parent, typeof(Assignment)) {
			// Throws if val is null; an empty array leaves the list empty.
			this.AddRange(val);
		}

        /// <summary>
        /// Returns the Assignment at the specified index.
        /// </summary>
        /// <param name="index">The index of the Assignment
        /// </param>
		public Assignment this[int index] {
			get {
                // Throws on an index outside 0 to Count - 1; the cast fails if the underlying list
                // holds another type.
                return (Assignment)this.List[index];
			}
			set {
				this.List[index] = value;
			}
		}
        
        /// <summary>
        /// Adds an Assignment to the list.
        /// </summary>
        /// <param name="val">The new Assignment to be added
        /// </param>
		public int Add(Assignment val) {
			// Returns the position the item was stored at. Duplicates and nulls are not rejected
			// here.
			return this.List.Add(val);
		}

        /// <summary>
        /// Adds an array of Assignments to the list.
        /// </summary>
        /// <param name="val">The array of Assignments <see cref="Assignment"/>
        /// </param>
		public void AddRange(Assignment[] val) {
			// Adds one by one in array order, so any check in Add applies to each element.
			for (int i = 0; (i < val.Length); i++) {
				this.Add(val[i]);
			}
		}

        /// <summary>
        /// Adding a set of assignments
        /// </summary>
        /// <param name="val"></param>
		public void AddRange(Assignments val) {
			// Reads Count on every pass, so passing this same collection grows it while it is read
			// and the loop never ends.
			for (int i = 0; (i < val.Count); i++) {
				this.Add(val[i]);
			}
		}

        /// <summary>
        /// Indicates if an Assignment is in the list.
        /// </summary>
        /// <param name="val">The Assignment to find
        /// </param>
		public bool Contains(Assignment val) {
			// Uses the underlying list's equality, which for Assignment is reference equality
			// unless Equals is overridden.
			return this.List.Contains(val);
		}

        /// <summary>
        /// Copies the list to an array.
        /// </summary>
        /// <param name="array">The array to copy values to
        /// </param>
		/// <param name="index">The start index in the array to copy to
		/// </param>
		public void CopyTo(Assignment[] array, int index) {
			this.List.CopyTo(array, index);
		}

        /// <summary>
        /// Returns the index of the specified Assignment in the list.
        /// </summary>
        /// <param name="val">The Assignment to find
        /// </param>
		public int IndexOf(Assignment val) {
			return this.List.IndexOf(val);
		}

        /// <summary>
        /// Inserts an Assignment at the specified index.
        /// </summary>
        /// <param name="index">The index to insert the Assignment at
        /// </param>
		/// <param name="val">The Assignment to insert
		/// </param>
		public void Insert(int index, Assignment val) {
			// An index equal to Count appends; anything larger throws.
			this.List.Insert(index, val);
		}

        /// <summary>
        /// Returns an IEnumerator of the typed list.
        /// </summary>
		public AssignmentsEnumerator GetEnumerator() {
			// Returns the typed enumerator so foreach yields Assignment without a cast.
			return new AssignmentsEnumerator(this);
		}

        /// <summary>
        /// Removes an Assignment from the list.
        /// </summary>
        /// <param name="val">The Assignment to remove
        /// </param>
		public void Remove(Assignment val) {
			// Removes only the first match; an absent item is ignored by the underlying list.
			this.List.Remove(val);
		}
    }
}
