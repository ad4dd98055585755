/*
 * Fills Office documents with field values and reads values back from them, driving PowerPoint,
 * Word and Excel through late-bound COM (Type.GetTypeFromProgID, Activator.CreateInstance and
 * InvokeMember). Each public method returns silently if the file does not exist. Otherwise it
 * starts a visible application instance, opens the file, and walks a 1-based COM collection: slide
 * shapes and table cells, bookmarks, or workbook names. Each name or text is matched through
 * FeldZuordnungen.FeldZuordnen. Exports write FeldZuordnung.Wert into the matched places, while
 * imports hand the read text to FeldZuordnungen.Name2Feld. No Close or Quit is called, so the
 * applications stay open and visible for the user.
 */
using System;
using System.Windows.Forms;
namespace Finanzplaner.Common
{
	/// <summary>
	/// Description of MSOfficeSchnittstelle
	/// </summary>
	internal sealed class MSOfficeSchnittstelle
	{
		/// <summary>
		/// Wert von MsoTriState.msoTrue.
		/// </summary>
		private const int MsoTrue = -1;

		/// <summary>
		/// Every member is static, so this constructor has nothing to set up.
		/// </summary>
		public MSOfficeSchnittstelle()
		{
		}
		
		/// <summary>
		/// Exportiert alle Felder und Gruppendaten nach MS Powerpoint.
		/// </summary>
		public static void ExportToPowerpoint(string fileName)
		{
            // A missing file ends the export before PowerPoint is started, and nothing is reported
            // to the caller.
            if (!System.IO.File.Exists(fileName))
            {
                return;
            }
            
			// All handles are late-bound COM objects typed as object, so every member access below
			// goes through InvokeMember by name.
			Type pptClassType;
			object pptApplicationObject;    		
		    object pptOpenObject;
		    object pptPresentationsObject;
		    object pptSlidesObject; 
		    object pptSlideShapesObject;
		    object pptSlideShapeObject;
		    object pptSlideObject;
            object pptShapeObject;      
            object pptShapeText; 
              
		    // GetTypeFromProgID returns null when no PowerPoint is registered; CreateInstance then
		    // throws ArgumentNullException, which this method does not catch.
		    pptClassType = Type.GetTypeFromProgID("PowerPoint.Application");
		    pptApplicationObject = Activator.CreateInstance(pptClassType);

		    // Making the application visible first means the user sees PowerPoint while the fields
		    // are filled in.
		    pptApplicationObject.GetType().InvokeMember("Visible",
                                                     System.Reflection.BindingFlags.SetProperty,
                                                     null,
                                                     pptApplicationObject,
                                                     new Object[] {true}); 
		    
		    pptPresentationsObject = pptApplicationObject.GetType().InvokeMember("Presentations",
                                                     System.Reflection.BindingFlags.GetProperty,
                                                     null,
                                                     pptApplicationObject,
                                                     null); 
		    			    
		    // ReadOnly, Untitled and WithWindow are passed as 0 (msoFalse). The presentation opens
		    // editable under its own file name, but without a window.
		    pptOpenObject = pptPresentationsObject.GetType().InvokeMember("Open",
                                                     System.Reflection.BindingFlags.InvokeMethod,
                                                     null,
                                                     pptPresentationsObject,
                                                     new Object[] { 
			    					fileName, // FileName
				    				0, //ReadOnly
				    				0, //Untitled
				    				0} //WithWindow
				                                                     ); 
		    
		    // Because Open was told WithWindow false, this NewWindow call is what gives the
		    // presentation a visible window.
		    pptOpenObject.GetType().InvokeMember("NewWindow",
                                                     System.Reflection.BindingFlags.InvokeMethod,
                                                     null,
                                                     pptOpenObject,
                                                     null); 
		    
		    // Slides and, below, Shapes, Columns and Cells are COM collections indexed from 1,
		    // which is why every loop here runs from 1 to Count inclusive.
		    pptSlidesObject = pptOpenObject.GetType().InvokeMember("Slides",
                                                      System.Reflection.BindingFlags.GetProperty,
                                                      null,
                                                      pptOpenObject,
                                                      null); 
		    // With zero slides the loop body never runs and the method goes straight to releasing
		    // the COM references.
		    int slides_count = (int)pptSlidesObject.GetType().InvokeMember("Count",
                                                      System.Reflection.BindingFlags.GetProperty,
                                                      null,
                                                      pptSlidesObject,
                                                      null); 
		    // Each slide is visited in order, and within it each shape. For example, 3 slides with
		    // 4 shapes each means 12 shape checks.
		    for(int i=1;i<=slides_count;i++)
		    {
			    // Slide mit Index i holen
			    pptSlideObject = pptSlidesObject.GetType().InvokeMember("Item",
                                                      System.Reflection.BindingFlags.InvokeMethod,
                                                      null,
                                                      pptSlidesObject,
                                                      new Object[] { 
			    					i} //Slide index
			    					); 
			    // Alle Formen holen
			    pptSlideShapesObject = pptSlideObject.GetType().InvokeMember("Shapes",
                                                      System.Reflection.BindingFlags.GetProperty,
                                                      null,
                                                      pptSlideObject,
                                                      null);
			    // The shape count is read once per slide, before any text is rewritten.
			    int slideshape_count = (int)pptSlideShapesObject.GetType().InvokeMember("Count",
                                                      System.Reflection.BindingFlags.GetProperty,
                                                      null,
                                                      pptSlideShapesObject,
                                                      null); 
			    // A shape is treated either as a text holder or, failing that, as a table. Shapes
			    // that are neither are passed over.
			    for(int j=1;j<=slideshape_count;j++)
			    {
				    // SlideShape mit Index j holen
				    pptSlideShapeObject = pptSlideShapesObject.GetType().InvokeMember("Item",
                                                      System.Reflection.BindingFlags.InvokeMethod,
                                                      null,
                                                      pptSlideShapesObject,
                                                      new Object[] { 
				    					j} //SlideShape index
				    					); 
				    // hat SlideShape Text?
				    int hastextframe = (int)pptSlideShapeObject.GetType().InvokeMember("HasTextFrame",
                                                      System.Reflection.BindingFlags.GetProperty,
                                                      null,
                                                      pptSlideShapeObject,
                                                      null);
				    // HasTextFrame returns an MsoTriState, so it is compared with MsoTrue (-1)
				    // rather than with a bool. Any other value falls through to the HasTable test.
				    if (hastextframe==MsoTrue) // HasTextFrame -> Textframe vorhanden, daraus TextRange holen
				    {
					    // The TextFrame is fetched first because HasText and TextRange live on it,
					    // not on the shape.
					    pptShapeObject = pptSlideShapeObject.GetType().InvokeMember("TextFrame",
				                                                      System.Reflection.BindingFlags.GetProperty,
				                                                      null,
				                                                      pptSlideShapeObject,
				                                                      null);
					    
				    	// Frames without text are skipped, so empty placeholders are never passed
				    	// to ReplaceText.
				    	if (((int)pptShapeObject.GetType().InvokeMember("HasText",
				                                                      System.Reflection.BindingFlags.GetProperty,
				                                                      null,
				                                                      pptShapeObject,
				                                                      null))==MsoTrue) // Daraus Textrange holen...
				    	{
					    	// The call dispatches on its target, pptShapeObject. For COM objects
					    	// GetType() yields the same System.__ComObject type, so the TextRange
					    	// comes from the TextFrame even though the lookup starts from the
					    	// shape's type.
					    	pptShapeText = pptSlideShapeObject.GetType().InvokeMember("TextRange",
				                                                      System.Reflection.BindingFlags.GetProperty,
				                                                      null,
				                                                      pptShapeObject,
				                                                      null);
			                // The whole text of the shape is read as one string; ReplaceText
			                // either swaps it entirely or returns it unchanged.
			                string shapetext = (string)pptShapeText.GetType().InvokeMember("Text",
			                                                      System.Reflection.BindingFlags.GetProperty,
			                                                      null,
			                                                      pptShapeText,
			                                                      null); 
			                // A shape whose text is exactly a bracketed field name such as "[X]"
			                // gets the field's value. Mixed text around a bracket is only replaced
			                // if the whole string is a known field.
			                shapetext = ReplaceText(shapetext); 
			                // The text is written back even when ReplaceText returned it
			                // unchanged.
			                pptShapeText.GetType().InvokeMember("Text",
			                                                      System.Reflection.BindingFlags.SetProperty,
			                                                      null,
			                                                      pptShapeText,
			                                                      new Object[] {shapetext});
				    	}
					    
				    } else if ((int)pptSlideShapeObject.GetType().InvokeMember("HasTable",
				                                                      System.Reflection.BindingFlags.GetProperty,
				                                                      null,
				                                                      pptSlideShapeObject,
				                                                      null)==MsoTrue)
				    {
				    	// SlideShape enthält Tabelle, d.h. einzelne Spalten und Zeilen suchen
					    object objTable = pptSlideShapeObject.GetType().InvokeMember("Table",
                                                      System.Reflection.BindingFlags.GetProperty,
                                                      null,
                                                      pptSlideShapeObject,
                                                      null);
					    // Tables are walked column by column and, within each column, cell by
					    // cell. A 2×3 table thus visits column 1 cells 1–3, then column 2 cells
					    // 1–3.
					    object objColumns = objTable.GetType().InvokeMember("Columns",
                                                      System.Reflection.BindingFlags.GetProperty,
                                                      null,
                                                      objTable,
                                                      null);
					    // The column count is read once per table.
					    int intColumns = (int)objColumns.GetType().InvokeMember("Count",
                                                      System.Reflection.BindingFlags.GetProperty,
                                                      null,
                                                      objColumns,
                                                      null);
					    // Loop variable c is the column index and z below is the row position
					    // inside that column's Cells collection.
					    for(int c=1;c<=intColumns;c++)
					    {
						    // Spalte c holen 
						    object objColumn = objColumns.GetType().InvokeMember("Item",
                                                      System.Reflection.BindingFlags.InvokeMethod,
                                                      null,
                                                      objColumns,
                                                      new Object[] { 
						    					c} //Column index
			    					); 
						    // Cells is taken from the column, not the row, which fixes the
						    // column-major order of the walk.
						    object objCells = objColumn.GetType().InvokeMember("Cells",
                                                      System.Reflection.BindingFlags.GetProperty,
                                                      null,
                                                      objColumn,
                                                      null);
						    // The cell count of this column bounds the inner loop.
						    int intCells = (int)objCells.GetType().InvokeMember("Count",
                                                      System.Reflection.BindingFlags.GetProperty,
                                                      null,
                                                      objCells,
                                                      null);
						    // Each cell gets the same treatment as a free shape on the slide:
						    // frame check, text check, replace and write back.
						    for (int z=1;z<=intCells;z++)
						    {
							    // Zeile z holen
							    object objCell = objCells.GetType().InvokeMember("Item",
                                                      System.Reflection.BindingFlags.InvokeMethod,
                                                      null,
                                                      objCells,
                                                      new Object[] { 
							    					z} //Cell index
				    					);
							    // A table cell carries its text in a Shape, so the
							    // HasTextFrame/TextFrame/TextRange chain is reached through it.
							    object objCellShape = objCell.GetType().InvokeMember("Shape",
                                                      System.Reflection.BindingFlags.GetProperty,
                                                      null,
                                                      objCell,
                                                      null);
							    // Again compared with MsoTrue (-1), because the property is a
							    // tri-state, not a bool.
							    if ((int)objCellShape.GetType().InvokeMember("HasTextFrame",
                                                      System.Reflection.BindingFlags.GetProperty,
                                                      null,
                                                      objCellShape,
                                                      null)==MsoTrue)
							    {
						    		// The TextFrame is needed for both the HasText test and the
						    		// TextRange read.
						    		object objCellShapeTextframe = objCellShape.GetType().InvokeMember("TextFrame",
				                                                      System.Reflection.BindingFlags.GetProperty,
				                                                      null,
				                                                      objCellShape,
				                                                      null);
						    	// Empty cells are skipped and left untouched.
						    	if ((int)objCellShapeTextframe.GetType().InvokeMember("HasText",
			                                                      System.Reflection.BindingFlags.GetProperty,
			                                                      null,
			                                                      objCellShapeTextframe,
			                                                      null)==MsoTrue)
						    	{
						    			
					    			// The dispatch goes to the target objCellShapeTextframe, so
					    			// this is the frame's TextRange, as with free shapes above.
					    			object objCellShapeTextframeText = objCellShape.GetType().InvokeMember("TextRange",
				                                                      System.Reflection.BindingFlags.GetProperty,
				                                                      null,
				                                                      objCellShapeTextframe,
				                                                      null);
									// The cell's full text is read as one string for the field
									// lookup.
									string shapetext = (string)objCellShapeTextframeText.GetType().InvokeMember("Text",
			                                                      System.Reflection.BindingFlags.GetProperty,
			                                                      null,
			                                                      objCellShapeTextframeText,
			                                                      null);		 
				             		// Only a cell whose entire text resolves to a known field is
				             		// changed; otherwise the original text is written back as is.
				             		shapetext = ReplaceText(shapetext);
				             		// The cell text is written back whether or not ReplaceText
				             		// changed it.
				             		objCellShapeTextframeText.GetType().InvokeMember("Text",
			                                                      System.Reflection.BindingFlags.SetProperty,
			                                                      null,
			                                                      objCellShapeTextframeText,
			                                                      new Object[] {shapetext});
							    			
						    	}
						    	}
						    	
						    }
						    
						    
					    }
				    }
			    }
			    
		    }
		    
		    // Releases the slides collection, the presentation, the presentations collection and
		    // the application reference. PowerPoint itself keeps running with the filled
		    // presentation open.
		    System.Runtime.InteropServices.Marshal.ReleaseComObject(pptSlidesObject);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(pptOpenObject); 
            System.Runtime.InteropServices.Marshal.ReleaseComObject(pptPresentationsObject);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(pptApplicationObject);
		}
		
		/// <summary>
		/// Maps a shape's text to a field value. For example, "[X]" is looked up via FeldZuordnen
		/// and replaced by Wert if FeldVorhanden; "Summe 5" is returned unchanged.
		/// </summary>
		private static string ReplaceText(string text)
		{
			// Text passes on to the lookup if it starts with "[" or ends with "]"; all other text
			// is returned at once without a lookup.
			if (!(text.StartsWith("[") || text.EndsWith("]")))
			    			return text;
			    		
			// The complete text, brackets included, is handed to FeldZuordnen as the field name.
			FeldZuordnung fzTitel = FeldZuordnungen.FeldZuordnen(text);
			// An unknown name leaves the text unchanged, so unmatched placeholders stay visible in
			// the presentation.
			if (fzTitel.FeldVorhanden==true) // gefunden?
				text = fzTitel.Wert;
			return text;
		}
		 
		/// <summary>
		/// Exportiert alle Felder und Gruppendaten nach MS Word.
		/// </summary>
		public static void ExportToWord(string fileName, bool fromTemplate = false)
		{
            // A missing file ends the export before Word is started, without any message.
            if (!System.IO.File.Exists(fileName))
            {
                return;
            }
            
            // With fromTemplate true, Documents.Add creates a new untitled document based on the
            // file, so the file itself is left as it is. With false, Documents.Open edits the file
            // directly.
            string addorOpen = fromTemplate ? "Add" : "Open";
            // GetTypeFromProgID returns null if Word is not registered, and CreateInstance then
            // throws; nothing here catches that.
            Type wordClassType = Type.GetTypeFromProgID("Word.Application"); 
            object wordAppObject = Activator.CreateInstance(wordClassType); Object[] arguments;
            // Documents is fetched from the application before it is made visible; both calls only
            // need the running instance.
            object documentsObject = wordClassType.InvokeMember("Documents",System.Reflection.BindingFlags.GetProperty,null,wordAppObject,null);
            wordClassType.InvokeMember("Visible", System.Reflection.BindingFlags.SetProperty, null,wordAppObject, new Object[] {true});
            // The file name is the single argument to both Add (as template) and Open.
            object documentObject = documentsObject.GetType().InvokeMember(addorOpen,System.Reflection.BindingFlags.InvokeMethod,null,documentsObject,new Object[] {fileName});
            // Bookmarks are the placeholders filled by this export; text outside them is not
            // touched.
            object bookmarksObject = documentObject.GetType().InvokeMember("Bookmarks",System.Reflection.BindingFlags.GetProperty,null,documentObject,null);
		    // Count is read once before the loop. Bookmarks are addressed by their 1-based index.
		    int count = (int)bookmarksObject.GetType().InvokeMember("Count",System.Reflection.BindingFlags.GetProperty,null,bookmarksObject,null);
		    // Each bookmark is handled in its own try block, so an error on one bookmark is shown
		    // and the loop goes on with the next.
		    for (int i = 1; i <= count; i++)
		    {
                try
                {
                    object bookmarkObject = bookmarksObject.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, bookmarksObject, new Object[] { i }); 
                    // Underscores in the bookmark name are turned into dots before the lookup,
                    // since Word bookmark names cannot contain dots. For example, bookmark "A_B"
                    // is looked up as "A.B".
                    FeldZuordnung fzFeldZuordnen = FeldZuordnungen.FeldZuordnen(((string)bookmarkObject.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null,bookmarkObject, null)).Replace("_","."));

                    // Bookmarks without a matching field keep their existing content.
                    if (fzFeldZuordnen.FeldVorhanden) // gefunden?
                    {
                        arguments = new Object[] { fzFeldZuordnen.Wert };
                        // Wert is passed as the single value of a property-set call on the
                        // bookmark's Range member.
                        object rangeObject = bookmarkObject.GetType().InvokeMember("Range", System.Reflection.BindingFlags.SetProperty, null, bookmarkObject, arguments);
                    }
                }
                catch (Exception e)
                {
                    // InvokeMember wraps COM errors in a TargetInvocationException, so the message
                    // shown comes from InnerException.
                    System.Windows.Forms.MessageBox.Show(e.InnerException.Message);
                }
            }
		    // Only the document and application references are released; Word stays open and
		    // visible with the filled document.
		    System.Runtime.InteropServices.Marshal.ReleaseComObject(documentObject);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(wordAppObject);
		}
		
		/// <summary>
		/// Same bookmark fill as ExportToWord, but always through Documents.Add, so a new untitled
		/// document is created and the file itself is not edited.
		/// </summary>
		public static void ExportBerDokToWord(string fileName)
		{
            if (!System.IO.File.Exists(fileName))
            {
                return;
            }
            
            // Fixed to Add, which is what separates this method from ExportToWord with its default
            // fromTemplate false.
            string addorOpen = "Add";
            Type wordClassType = Type.GetTypeFromProgID("Word.Application"); 
            object wordAppObject = Activator.CreateInstance(wordClassType); Object[] arguments;
            object documentsObject = wordClassType.InvokeMember("Documents",System.Reflection.BindingFlags.GetProperty,null,wordAppObject,null);
            wordClassType.InvokeMember("Visible", System.Reflection.BindingFlags.SetProperty, null,wordAppObject, new Object[] {true});
            // The file serves only as the base for the new document.
            object documentObject = documentsObject.GetType().InvokeMember(addorOpen,System.Reflection.BindingFlags.InvokeMethod,null,documentsObject,new Object[] {fileName});
            object bookmarksObject = documentObject.GetType().InvokeMember("Bookmarks",System.Reflection.BindingFlags.GetProperty,null,documentObject,null);
		    int count = (int)bookmarksObject.GetType().InvokeMember("Count",System.Reflection.BindingFlags.GetProperty,null,bookmarksObject,null);
		    for (int i = 1; i <= count; i++)
		    {
                try
                {
                    object bookmarkObject = bookmarksObject.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, bookmarksObject, new Object[] { i }); 
                    // The bookmark name has its underscores mapped to dots before the lookup, the
                    // same as in ExportToWord.
                    FeldZuordnung fzFeldZuordnen = FeldZuordnungen.FeldZuordnen(((string)bookmarkObject.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null,bookmarkObject, null)).Replace("_","."));

                    if (fzFeldZuordnen.FeldVorhanden) // gefunden?
                    {
                        arguments = new Object[] { fzFeldZuordnen.Wert };
                        // The matched field's Wert is assigned through the bookmark's Range
                        // member.
                        bookmarkObject.GetType().InvokeMember("Range", System.Reflection.BindingFlags.SetProperty, null, bookmarkObject, arguments);
                    }
                }
                catch (Exception e)
                {
                    // COM errors arrive wrapped by InvokeMember, so the inner exception's message
                    // is the one shown; the dialog result is not used further.
                    DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(e.InnerException.Message);
                }
            }
		    // Word remains running and visible with the new document after these releases.
		    System.Runtime.InteropServices.Marshal.ReleaseComObject(documentObject);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(wordAppObject);
		}
		
		/// <summary>
		/// Importiert Werte aus einem MS Word Dokument.
		/// </summary>
		public static void ImportFromWord(string fileName)
		{
            // A missing file ends the import before Word is started, and no field is changed.
            if (!System.IO.File.Exists(fileName))
            {
                return;
            }
            
            Type wordClassType = Type.GetTypeFromProgID("Word.Application"); 
            object wordAppObject = Activator.CreateInstance(wordClassType); 

            object documentsObject = wordClassType.InvokeMember("Documents",System.Reflection.BindingFlags.GetProperty,null,wordAppObject,null);
            wordClassType.InvokeMember("Visible", System.Reflection.BindingFlags.SetProperty, null,wordAppObject, new Object[] {true});
            // Open, not Add, is used because values are read from the file itself.
            object documentObject = documentsObject.GetType().InvokeMember("Open",System.Reflection.BindingFlags.InvokeMethod,null,documentsObject,new Object[]{fileName});
            object bookmarksObject = documentObject.GetType().InvokeMember("Bookmarks",System.Reflection.BindingFlags.GetProperty,null,documentObject,null);
		    // The bookmark count bounds the 1-based loop; with no bookmarks nothing is imported.
		    int intCount = (int)bookmarksObject.GetType().InvokeMember("Count",System.Reflection.BindingFlags.GetProperty,null,bookmarksObject,null);

		    for (int i = 1; i <= intCount; i++)
		    {
                // A failure on one bookmark is reported and the loop continues, so fields from the
                // other bookmarks are still imported.
                try
                {
                    object objBookmark = bookmarksObject.GetType().InvokeMember("Item",System.Reflection.BindingFlags.InvokeMethod,null,bookmarksObject,new Object[] {i});
                    string name = (string)objBookmark.GetType().InvokeMember("Name",System.Reflection.BindingFlags.GetProperty,null,objBookmark,null);
 				    // Underscores become dots, mirroring the export methods, so the same bookmark
 				    // names work in both directions.
 				    name = name.Replace("_",".");
		    
		    		// The lookup only decides whether the bookmark belongs to a known field; the
		    		// value it returns is not used here.
		    		FeldZuordnung fzFeldZuordnen = FeldZuordnungen.FeldZuordnen(name);
			    
				    if (fzFeldZuordnen.FeldVorhanden) // gefunden?
				    {
					    // The bookmark's Range is read, and its Text is the value handed over.
					    object rangeObject = objBookmark.GetType().InvokeMember("Range",System.Reflection.BindingFlags.GetProperty,null,objBookmark,null);
					    string value = (string)rangeObject.GetType().InvokeMember("Text",System.Reflection.BindingFlags.GetProperty,null,rangeObject,null);
					    // und Name einander zuordnen
					    FeldZuordnungen.Name2Feld(name, value);
				    }
                }
                catch (Exception e)
                {
                    // The shown message is InnerException's, since InvokeMember wraps the COM
                    // error.
                    System.Windows.Forms.MessageBox.Show(e.InnerException.Message);
                }
			}
            
            // Only the document and application references are released; the document stays open
            // in the visible Word window.
            System.Runtime.InteropServices.Marshal.ReleaseComObject(documentObject);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(wordAppObject);
		}

		/// <summary>
		/// Importiert Werte aus einem MS Excel Spreadsheet.
		/// </summary>
		public static void ImportFromExcel(string fileName)
		{
            // A missing file ends the import before Excel is started.
            if (!System.IO.File.Exists(fileName))
            {
                return;
            }
            
		    Object[] arguments;
		    // Despite the variable names, this is the Excel application type and instance.
		    Type wordClassType = Type.GetTypeFromProgID("Excel.Application");
		    Object wordAppObject = Activator.CreateInstance(wordClassType);
		    arguments = new Object[] { true }; 			    
		    wordClassType.InvokeMember("Visible",
                                                     System.Reflection.BindingFlags.SetProperty,
                                                     null,
                                                     wordAppObject,
                                                     arguments);
		    // Workbooks is read with OptionalParamBinding and IgnoreCase and an empty argument
		    // array.
		    Object workbooksObject = wordClassType.InvokeMember("Workbooks",
                                                    System.Reflection.BindingFlags.GetProperty
                                                    | System.Reflection.BindingFlags.OptionalParamBinding
                                                    | System.Reflection.BindingFlags.IgnoreCase,
                                                    null, 
                                                    wordAppObject, 
                                                    new Object[] {});
		    // The workbook is opened from the given file with no further options.
		    Object documentObject = workbooksObject.GetType().InvokeMember("Open",
                                                    System.Reflection.BindingFlags.InvokeMethod
                                                    | System.Reflection.BindingFlags.GetProperty,
                                                    null,
                                                    workbooksObject,
                                                    new Object[] { fileName});
		    // Workbook-level defined names are the placeholders; each one is matched to a field by
		    // its name.
		    Object namesObject = documentObject.GetType().InvokeMember("Names",
                                                     System.Reflection.BindingFlags.GetProperty,
                                                     null,documentObject,null);
		    // Names are addressed by a 1-based index up to Count; with no names nothing is
		    // imported.
		    int count = (int)namesObject.GetType().InvokeMember("Count",
                                                      System.Reflection.BindingFlags.GetProperty,
                                                      null,
                                                      namesObject,
                                                      null);
		    
		    for (int namecount=1;namecount<=count;namecount++)
		    {
                // Each name is handled in its own try block, so one failing name does not stop the
                // import of the others.
                try
                {
                    object nameObject = namesObject.GetType().InvokeMember("Item",
			    			System.Reflection.BindingFlags.InvokeMethod,
			    			null,
			    			namesObject, 
			    			new Object[] {namecount}
			    			);
				    // Unlike the Word methods, the name is used without any underscore-to-dot
				    // mapping.
				    string name = (string)nameObject.GetType().InvokeMember("Name",
                                                    System.Reflection.BindingFlags.GetProperty,
                                                     null,
                                                     nameObject, 
                                                     null);

				    FeldZuordnung fzFeldZuordnen = FeldZuordnungen.FeldZuordnen(name);
					
				    if (fzFeldZuordnen.FeldVorhanden==true) // gefunden?
				    {
					    // RefersToRange raises an error for names that do not point to a cell
					    // range; that error lands in the catch below and is shown.
					    object valueObject = nameObject.GetType().InvokeMember("RefersToRange",System.Reflection.BindingFlags.GetProperty,null,nameObject,null);
					    // Text is the range's displayed text, so the value arrives as formatted in
					    // the sheet, not as the raw cell value.
					    string value = (string)valueObject.GetType().InvokeMember("Text",System.Reflection.BindingFlags.GetProperty,null,valueObject,null);
					    // und Name einander zuordnen
					    FeldZuordnungen.Name2Feld(name, value);
				    }
                }
                catch (Exception e)
                {
                    // The message comes from InnerException because InvokeMember wraps COM errors
                    // in TargetInvocationException.
                    System.Windows.Forms.MessageBox.Show(e.InnerException.Message);
                }

			    }

		    // The workbook and Workbooks references are released; Excel stays open and visible
		    // with the workbook loaded.
		    System.Runtime.InteropServices.Marshal.ReleaseComObject(documentObject);
		    System.Runtime.InteropServices.Marshal.ReleaseComObject(workbooksObject);
		}

		/// <summary>
		/// Exportiert alle Felder und Gruppendaten nach MS Excel.
		/// </summary>
		public static void ExportToExcel(string fileName)
		{
            // A missing file ends the export before Excel is started.
            if (!System.IO.File.Exists(fileName))
            {
                return;
            }
            
			Object[] arguments;
		    Type wordClassType = Type.GetTypeFromProgID("Excel.Application");
		    Object wordAppObject = Activator.CreateInstance(wordClassType);
		    arguments = new Object[] { true }; 			    
		    wordClassType.InvokeMember("Visible",
                                                     System.Reflection.BindingFlags.SetProperty,
                                                     null,
                                                     wordAppObject,
                                                     arguments);
		    Object workbooksObject = wordClassType.InvokeMember("Workbooks",
                                                    System.Reflection.BindingFlags.GetProperty
                                                    | System.Reflection.BindingFlags.OptionalParamBinding
                                                    | System.Reflection.BindingFlags.IgnoreCase,
                                                    null, 
                                                    wordAppObject, 
                                                    new Object[] {});
		    // The workbook is opened from the file itself, so the values are written into it.
		    Object documentObject = workbooksObject.GetType().InvokeMember("Open",
                                                    System.Reflection.BindingFlags.InvokeMethod
                                                    | System.Reflection.BindingFlags.GetProperty,
                                                    null,
                                                    workbooksObject,
                                                    new Object[] { fileName});
		    Object namesObject = documentObject.GetType().InvokeMember("Names",
                                                     System.Reflection.BindingFlags.GetProperty,
                                                     null,
                                                     documentObject,
                                                     null);
		    // Count bounds the 1-based loop over the workbook's defined names.
		    int count = (int)namesObject.GetType().InvokeMember("Count",
                                                      System.Reflection.BindingFlags.GetProperty,
                                                      null,
                                                      namesObject,
                                                      null);
		    
		    // Each defined name is looked up and, if known, receives its field's Wert.
		    for (int namecount=1;namecount<=count;namecount++)
		    {
                try
                {
                    object nameObject = namesObject.GetType().InvokeMember("Item",
			    			System.Reflection.BindingFlags.InvokeMethod,
			    			null,
			    			namesObject, 
			    			new Object[] {namecount}
			    			);
				    // The name is passed to FeldZuordnen unchanged, without the underscore mapping
				    // used for Word.
				    FeldZuordnung fzFeldZuordnen = FeldZuordnungen.FeldZuordnen((string)nameObject.GetType().InvokeMember("Name",
			    					System.Reflection.BindingFlags.GetProperty,
			    					null,
			    					nameObject, 
			    					null)
			    					);
					if (fzFeldZuordnen.FeldVorhanden) // gefunden?
				    {
					    arguments = new Object[] { fzFeldZuordnen.Wert };
					    // Wert is passed as the single argument of a property-set call on
					    // RefersToRange.
					    nameObject.GetType().InvokeMember("RefersToRange",
                                                    System.Reflection.BindingFlags.SetProperty,
                                                     null,
                                                     nameObject, 
                                                     arguments);
				    }
                }
                catch (Exception e)
                {
                    // Errors from a single name are shown with the inner exception's message, and
                    // the loop continues.
                    System.Windows.Forms.MessageBox.Show(e.InnerException.Message);
                }

			    }

		    // The workbook and Workbooks references are released; Excel keeps the workbook open
		    // for the user.
		    System.Runtime.InteropServices.Marshal.ReleaseComObject(documentObject);
		    System.Runtime.InteropServices.Marshal.ReleaseComObject(workbooksObject);
		}
	}
}
