/*
 * Maps grid points to ImageInfo placements and limits how often one file may be placed and how
 * near its repeats may sit. Two maps are kept in step: thumbNailLocations holds what sits at each
 * point, and images counts each file name's placements. Add quietly drops a placement that breaks
 * a limit, so TryAdd compares counts to report whether it was kept. Remove and the indexer setter
 * adjust the count so it keeps matching the stored points.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;


namespace ZensaZa.App.Processing
{
    internal class ImageLocation : IDictionary<Point, ImageInfo>
    {
        /// <summary>
        /// Add refuses a file once its count reaches this; with 2, a third Add of the same file is
        /// dropped.
        /// </summary>
        int maxLocations;
        /// <summary>
        /// Half-width of the square checked around a new point; with 2 and key (5,5), copies at X
        /// and Y 3 to 7 inclusive block it.
        /// </summary>
        int minSpaceBetweenInstances;

        /// <summary>
        /// A name is removed when its count drops to zero, so Add then treats that file as new
        /// again.
        /// </summary>
        Dictionary<string, int> images;
        Dictionary<Point, ImageInfo> thumbNailLocations;

		/// <summary>
		/// Add returns nothing and may drop the value, so success is judged by whether Count grew.
		/// </summary>
		internal bool TryAdd (Point key, ImageInfo value)
		{
			int count = thumbNailLocations.Count;
			
			// A point that already holds a placement is refused here, as Add would throw on it.
			if (thumbNailLocations.ContainsKey (key))
				return false;

			Add (key, value);
			
			return thumbNailLocations.Count > count;
		}

		/// <summary>
		/// sections * sections is only the starting capacity of the map, not a limit on it.
		/// </summary>
		internal ImageLocation(int sections, int maxLocations, int minDistance)
        {
            this.maxLocations = maxLocations;
            this.minSpaceBetweenInstances = minDistance;

            images = new Dictionary<string,int>();
            thumbNailLocations = new Dictionary<Point, ImageInfo>(sections * sections);
        }



        #region IDictionary<Point,ImageInfo> Members

        public void Add (Point key, ImageInfo value)
        {
            // A file's first placement skips both checks, so it is kept even when maxLocations is
            // 0.
            bool placedBefore = images.ContainsKey (value.FileName);
            
            if (placedBefore)
            {
                if (images[value.FileName] >= maxLocations)
                    return;

                int lowX = key.X - minSpaceBetweenInstances;
                int highX = key.X + minSpaceBetweenInstances;
                int lowY = key.Y - minSpaceBetweenInstances;
                int highY = key.Y + minSpaceBetweenInstances;

                // Scans every stored placement, so the cost grows with the number of points held.
                var entries =
                    from kpv in thumbNailLocations
                    where
                        kpv.Value.FileName == value.FileName &&
                        kpv.Key.X >= lowX && kpv.Key.X <= highX &&
                        kpv.Key.Y >= lowY && kpv.Key.Y <= highY
                    select kpv;

                if (entries.Count () > 0)
                    return;
            }

            thumbNailLocations.Add (key, value.Clone());

            if (placedBefore)
                images[value.FileName]++;
            else
                images.Add (value.FileName, 1);

            // Usage rises only for kept placements; refused calls return before reaching here.
            value.Usage++;
        }

        public bool ContainsKey (Point key)
        {
            return thumbNailLocations.ContainsKey (key);
        }

        public ICollection<Point> Keys
        {
            get { return thumbNailLocations.Keys; }
        }

        /// <summary>
        /// The file's count drops with its point, keeping both maps in step.
        /// </summary>
        public bool Remove (Point key)
        {
            if (thumbNailLocations.ContainsKey (key))
            {
                string fileName = thumbNailLocations[key].FileName;
                thumbNailLocations.Remove (key);

                images[fileName]--;
                if (images[fileName] == 0)
                    images.Remove (fileName);

                return true;
            }

            return false;
        }

        public bool TryGetValue (Point key, out ImageInfo value)
        {
            return thumbNailLocations.TryGetValue (key, out value);
        }

        public ICollection<ImageInfo> Values
        {
            get { return thumbNailLocations.Values; }
        }

        public ImageInfo this[Point key]
        {
            get
            {
                // A missing point gives null instead of the exception a Dictionary indexer throws.
                if (thumbNailLocations.ContainsKey (key))
                    return thumbNailLocations[key];

                return null;           
            }
            // Unlike Add, this applies neither the count limit nor the distance check and leaves
            // Usage unchanged.
            set
            {
                // The count moves from the file placed here before, if any, to the new one.
                Remove (key);
                thumbNailLocations[key] = value;
                images[value.FileName] = images.ContainsKey (value.FileName) ? images[value.FileName] + 1 : 1;
            }
        }
        #endregion

        #region ICollection<KeyValuePair<Point,ImageInfo>> Members

        public void Add (KeyValuePair<Point, ImageInfo> item)
        {
            Add(item.Key, item.Value);
        }

        /// <summary>
        /// Both maps are cleared together so no counts outlive their placements.
        /// </summary>
        public void Clear ()
        {
            images.Clear();
            thumbNailLocations.Clear();
        }

        public bool Contains (KeyValuePair<Point, ImageInfo> item)
        {
            return ((ICollection<KeyValuePair<Point, ImageInfo>>)thumbNailLocations).Contains(item);
        }

        public void CopyTo (KeyValuePair<Point, ImageInfo>[] array, int arrayIndex)
        {
            ((ICollection<KeyValuePair<Point, ImageInfo>>)thumbNailLocations).CopyTo (array, arrayIndex);
        }

        public int Count
        {
            get { return thumbNailLocations.Count; }
        }

        public bool IsReadOnly
        {
            get { return ((ICollection<KeyValuePair<Point, ImageInfo>>)thumbNailLocations).IsReadOnly; }
        }

        public bool Remove (KeyValuePair<Point, ImageInfo> item)
        {
            // A pair is removed only when both its point and its value match; a matching point
            // alone is not enough.
            return Contains (item) && Remove (item.Key);
        }

        #endregion

        #region IEnumerable<KeyValuePair<Point,ImageInfo>> Members

        /// <summary>
        /// The underlying map's enumerator; adding or removing while it runs makes it throw.
        /// </summary>
        public IEnumerator<KeyValuePair<Point, ImageInfo>> GetEnumerator()
        {
            return thumbNailLocations.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return thumbNailLocations.GetEnumerator();
        }

        #endregion
    }
}
