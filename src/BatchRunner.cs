/*
 * Runs an external converter once for each name in Files, one after another, and reports whether
 * every launch and wait completed. For import type 2 it first syncs the work folder with a folder
 * under common application data. Each iteration updates the progress form caption and builds an
 * import file name. It records that name in ProcessedFiles and the context log, then starts
 * m2h.exe from the converter folder with arguments taken from ExtraArgument and the context
 * settings. The first exception stops the batch: ArchiveName receives a message and false is
 * returned.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;

internal sealed class BatchRunner
{
    private ExportContext _Context;

    /// <summary>
    /// Stores the given list itself rather than a copy, so the caller's list is the one cleared
    /// when the sync fails; ProcessedFiles starts empty for each runner.
    /// </summary>
    public BatchRunner(ExportContext aContext, List<string> fileNames, Form form, string args)
    {
        Context = aContext;
        Files = fileNames;
        ProcessedFiles = new List<string>();
        ProgressForm = form;
        ExtraArgument = args;
    }

    public ExportContext Context
    {
        get { return _Context; }
        set { _Context = value; }
    }

    private string _ArchiveName;
    /// <summary>
    /// Set only by RunBatch when a converter run throws, to a formatted message with the converter
    /// path and the exception text; it stays null otherwise.
    /// </summary>
    public string ArchiveName
    {
        get { return _ArchiveName; }
        private set { _ArchiveName = value; }
    }

    /// <summary>
    /// seznam souboru ke zpracovani
    /// </summary>
    #region Files
    private List<String> _Files;
    public List<String> Files
    {
        get { return _Files; }
        set { _Files = value; }
    }
    #endregion
    /// <summary>
    /// Prubezny seznam jiz zpracovanych souboru
    /// </summary>
    private List<String> _ProcessedFiles;
    public List<String> ProcessedFiles
    {
        get { return _ProcessedFiles; }
        set { _ProcessedFiles = value; }
    }


    /// <summary>
    /// Reference na form pro ovladani obrazovky
    /// </summary>
    #region Form
    private System.Windows.Forms.Form _ProgressForm;
    public System.Windows.Forms.Form ProgressForm
    {
        get { return _ProgressForm; }
        set { _ProgressForm = value; }
    }
    #endregion

    /// <summary>
    /// Passed unchanged as the /fn value of every converter call.
    /// </summary>
    private string _ExtraArgument;
    public string ExtraArgument
    {
        get { return _ExtraArgument; }
        set { _ExtraArgument = value; }
    }

    public bool RunBatch()
    {
        ProcessStartInfo startInfo;
        Process aProcess;

        bool prubehOK = false;
        // For import type 2 the work folder is synced first, with 20 passed through to SyncFolder.
        // If that fails, Files is emptied, so the loop is skipped and the method still returns
        // true.
        if (Context.GetImportType() == 2)
        {
            if ( (!FileUtils.SyncFolder(Context.GetWorkFolder(), AppServices.Instance.NormalizePath(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)) + StringTable.Get(1835144124), 20)) )
            {
                Files.Clear();
            }
        }
        int aNumber = 1;
        foreach (string aFilename in Files)
        {
            // For the third of five files the caption is formatted with 3 and 5; DoEvents lets the
            // form repaint because this loop blocks the thread that owns it.
            ProgressForm.Text = string.Format(StringTable.Get(1835144187), aNumber.ToString(), Files.Count.ToString());
            System.Windows.Forms.Application.DoEvents();
            //
            // konwert souboru
            //
            string ImportFile = string.Format(StringTable.Get(1835143240), aFilename);
            // The name is recorded before launch, so a file whose converter fails still appears in
            // ProcessedFiles and the log.
            ProcessedFiles.Add(ImportFile);
            Context.GetLog().Add(ImportFile);
            startInfo = new ProcessStartInfo();
            startInfo.FileName = Context.GetSettings().GetConverterFolder() + "\\m2h.exe";
            startInfo.Arguments = string.Format(
                "/fn=\"{0}\" " +
                "/id=\"{1}\" " +
                "/pp=\"{2}\" " +
                "/m2h=\"{3}\" " +
                "/p=\"{4}\" " +
                "/a=\"{5}\" "
                , ExtraArgument
                , ImportFile
                , Context.GetSettings().GetServiceAddress()
                , Context.GetSettings().GetServiceKey()
                , Context.GetSettings().GetConfigPath()
                , aFilename
                );
            try
            {
                using (aProcess = Process.Start(startInfo))
                {
                    // Both waits block until the converter finishes, so files are converted
                    // strictly in sequence; any exception from starting or waiting lands in the
                    // catch below.
                    aProcess.WaitForInputIdle();
                    aProcess.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                // Files after the failing one are not attempted.
                ArchiveName = string.Format(StringTable.Get(1835172720), startInfo.FileName, Environment.NewLine + Environment.NewLine + ex.Message);
                return prubehOK;
            }
            finally
            {
                aNumber++;
            }
        }
        prubehOK = true;
        return prubehOK;
    }
}
