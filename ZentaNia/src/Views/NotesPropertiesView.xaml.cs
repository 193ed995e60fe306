/*
 * Lets the user add and delete notes on the bound Target and controls how many of them are shown.
 * Adding opens an inline edit block; accepting or deleting changes Target.Notes, saves it with
 * SilentSaveChanges, clamps VisibleNotesCount to the note count, then re-evaluates the NotesList
 * ItemsSource multi-binding so the list shows the change.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using ZentaNia.Core;
using ZentaNia.Model;
using System.Windows.Data;

namespace ZentaNia.Views
{
	/// <summary>
	/// Interaction logic for NotesPropertiesView.xaml
	/// </summary>
	public partial class NotesPropertiesView : UserControl
	{
		public static DependencyProperty TargetProperty =
			DependencyProperty.Register("Target", typeof(IObjectWithNotes), typeof(NotesPropertiesView));

		/// <summary>
		/// Starts at 1, so one note is shown until the user asks for more.
		/// </summary>
		public static DependencyProperty VisibleNotesCountProperty =
			DependencyProperty.Register("VisibleNotesCount", typeof(int), typeof(NotesPropertiesView), new PropertyMetadata(1));

		public NotesPropertiesView()
		{
			InitializeComponent();
		}

		public IObjectWithNotes Target
		{
			get { return (IObjectWithNotes)GetValue(TargetProperty); }
			set { SetValue(TargetProperty, value); }
		}

		public int VisibleNotesCount
		{
			get { return (int)GetValue(VisibleNotesCountProperty); }
			set { SetValue(VisibleNotesCountProperty, value); }
		}

		private void HeaderAddButton_Click(object sender, RoutedEventArgs e)
		{
			NewNoteText.Text = string.Empty;
			NewNoteBlock.Visibility = Visibility.Visible;
			NewNoteText.Focus();
		}

		private void CancelAddingNote_Click(object sender, RoutedEventArgs e)
		{
			CancelNote();
		}

		private void CancelNote()
		{
			NewNoteBlock.Visibility = Visibility.Collapsed;
		}

		private void AddNewNote_Click(object sender, RoutedEventArgs e)
		{
			AcceptNote();
		}

		private void AcceptNote()
		{
			if (Target != null)
			{
				Target.Notes.Add(new UserNote() { Date = DateTime.Now, Text = NewNoteText.Text });
				Target.SilentSaveChanges();
			}
			NewNoteBlock.Visibility = Visibility.Collapsed;
			if (Target != null)
				VisibleNotesCount = Math.Min(Target.Notes.Count, Math.Max(1, VisibleNotesCount));
			// Re-evaluates the multi-binding explicitly so NotesList picks up the changed notes
			// and count.
			BindingOperations.GetMultiBindingExpression(NotesList, ItemsControl.ItemsSourceProperty).UpdateTarget();
		}

		private void NewNoteText_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return)
			{
				AcceptNote();
				return;
			}
			if (e.Key == Key.Escape)
			{
				CancelNote();
			}
		}

		private void ShowMore_Click(object sender, RoutedEventArgs e)
		{
			// With 7 notes, 5 visible and a step of 5, the result is capped at 7.
			VisibleNotesCount = Math.Min(Target.Notes.Count, VisibleNotesCount + OneStep());
		}

		private int OneStep()
		{
			// The cast requires the NotesViewStep resource to hold an int.
			return (int)FindResource("NotesViewStep");
		}

		private void DeleteNote_Click(object sender, RoutedEventArgs e)
		{
		}

		private void Delete_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			// A parameter that is not a UserNote becomes null before Remove.
			UserNote note = (e.Parameter as UserNote);
			Target.Notes.Remove(note);
			Target.SilentSaveChanges();
			VisibleNotesCount = Math.Min(Target.Notes.Count, Math.Max(1, VisibleNotesCount));
			BindingOperations.GetMultiBindingExpression(NotesList, ItemsControl.ItemsSourceProperty).UpdateTarget();
		}
	}
}
