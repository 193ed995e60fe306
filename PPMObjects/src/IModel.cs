/*
 * A model version with a name, creation date, comment, its own works list and links to other
 * models.
 */
using System;
using System.Collections.Generic;

namespace PPMObjects
{
    public interface IModel : IStoredObject
    {
        string Name { get; }
        DateTime CreationDate { get; }
        bool IsMainStream { get; }
        string Comment { get; set; }

        /// <summary>
        /// This is Works list  for *this* model ONLY!!!
        /// </summary>
        IObjectsList<IWorkPart> Works { get; }
        DateTime ActualDate { get; set; }
        /// <summary>
        /// Prevoice and Successors link this model to other models. CreateChild makes a new named
        /// model from this one.
        /// </summary>
        IModel Prevoice { get; }
        IEnumerable<IModel> Successors { get; }

        IModel CreateChild(string name);
    }
}
