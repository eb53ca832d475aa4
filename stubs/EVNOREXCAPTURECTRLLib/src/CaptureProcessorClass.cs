// Stand-in for the capture library's processor coclass (COM EVNOREXCAPTURECTRLLib): makes a job
// for the recorder and ends the current one.
namespace EVNOREXCAPTURECTRLLib
{
    using System;

    public class CaptureProcessorClass
    {
        private readonly object _sync = new object();
        private CaptureRecorder _recorder;

        /// <summary>
        /// Makes a job in the store for this external (exam) id and author, with its local-storage
        /// action, and binds it to the recorder (which drops what it held and is prepared:
        /// getState() 2). The job is open (WAITING_FOR_CDA) until it is concluded or abandoned.
        /// </summary>
        public CaptureJob createJob(CaptureRecorder recorder, JobStorageManager jsm, string externalId, string authorId)
        {
            JobRecord record = jsm.create(externalId, authorId);
            CaptureJob job = new CaptureJob(jsm, record, record.State);
            recorder.bind(job);
            lock (_sync)
            {
                _recorder = recorder;
            }
            return job;
        }

        /// <summary>
        /// Suspends the current job: the recorder stops and writes its audio to the .es file, and
        /// lets the job go; the job stays in the store, open.
        /// </summary>
        public void interruptJob()
        {
            CaptureRecorder recorder;
            lock (_sync) { recorder = _recorder; }
            if (recorder != null)
            {
                recorder.interrupt();
            }
        }

        /// <summary>
        /// Abandons the current job (raising its state change) and empties the recorder.
        /// </summary>
        public void abandonJob()
        {
            CaptureRecorder recorder;
            lock (_sync) { recorder = _recorder; }
            if (recorder == null)
            {
                return;
            }
            CaptureJob job = recorder.Job;
            if (job != null)
            {
                job.abandon();
            }
            recorder.abort();
        }
    }
}
