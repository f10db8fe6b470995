/*
 * Refreshes the geoid and projection list files from a web API. Two background tasks run at the
 * same time, one per list. Each task asks for entries matching its name, picks the entry with the
 * highest version, downloads that file under a timestamped name, and copies it over a fixed CSV in
 * the projection info folder. Both tasks append to one shared log buffer, which is written to a
 * daily log file once both have finished. UpdateProjectionDatas is the entry point.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.IO;

namespace ProjectFileConverter
{
    public class UpdateProjectionData
    {
        /// <summary>
        /// The request path and filter query are appended to this base URL read from application
        /// settings.
        /// </summary>
        private readonly string BaseUrl = Properties.Settings.Default.ProjectionApiBaseUrl;
        private const string APIKey = "YOUR_API_KEY";
        private const string GEOID = "geoid";
        private const string PROJECTION = "proj";
        /// <summary>
        /// This is set in the constructor. It is the folder that receives both the timestamped
        /// downloads and the CSV copies.
        /// </summary>
        private readonly string AppData;

        /// <summary>
        /// Both tasks append to this buffer concurrently, so AddLogMessage locks on it.
        /// </summary>
        private StringBuilder LogMessage;
        private readonly string LogPath = "ProjectFileConverter";
        private readonly string LogFile = string.Format("{0:YYYYMMdd}.log", DateTime.Now);
        public UpdateProjectionData()
        {
            // 座標系情報ファイル・出力パス
            AppData = ProjectFileConverterUtility.GetProjectionInfoPath();
            // ログ出力パス
            LogPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ProjectFileConverter");
            if (!System.IO.Directory.Exists(LogPath))
            {
                System.IO.Directory.CreateDirectory(LogPath);
            }
            // The yyyyMMdd pattern gives one log file per day, and every run on that day appends
            // to it.
            LogFile = System.IO.Path.Combine(LogPath, string.Format("{0:yyyyMMdd}.log", DateTime.Now));
            LogMessage = new StringBuilder();
        }
        private void AddLogMessage(string msg)
        {
            lock (LogMessage)
            {
                LogMessage.AppendLine(string.Format("{0:yyyy-MM-dd HH:mm:ss}\t{1}", DateTime.Now, msg));
            }
        }
        /// <summary>
        /// Append mode keeps earlier runs' entries, and the whole buffer goes out in one write.
        /// </summary>
        private void LogWrite()
        {
            using (StreamWriter sw = new StreamWriter(LogFile, true))
            {
                sw.WriteLine(LogMessage.ToString());
            }
        }
        /// <summary>
        /// 座標系情報ファイルの更新
        /// </summary>
        /// <returns></returns>
        public bool UpdateProjectionDatas()
        {
            // 応答結果
            Task<UpdateProjectionDataResult>[] results = new Task<UpdateProjectionDataResult>[2];
            // ジオイドファイル
            results[0] = GetListFile(GEOID);
            // 座標系ファイル
            results[1] = GetListFile(PROJECTION);

            // Both tasks were already started by GetListFile. Exceptions from the request and the
            // download are caught inside each task.
            Task.WaitAll(results);

            AddLogMessage("geoid: " + results[0].Result.ToString());
            AddLogMessage("proj: " + results[1].Result.ToString());

            // ジオイドがNG
            if (results[0].Result != UpdateProjectionDataResult.NORMAL_END)
            {
                // Both results are logged before this check. The proj task may already have
                // replaced Projections.csv even when geoid fails, and false is still returned.
                LogWrite();
                return false;
            }

            // 座標系がNG
            if (results[1].Result != UpdateProjectionDataResult.NORMAL_END)
            {
                LogWrite();
                return false;
            }


            // 正常終了
            LogWrite();
            return true;
        }
        /// <summary>
        /// 指定した名前の座標系情報の取得
        /// </summary>
        /// <param name="filter"></param>
        private Task<UpdateProjectionDataResult> GetListFile(string filter)
        {
            // The blocking .Result calls below run on a thread-pool thread, and the caller waits
            // only at WaitAll.
            return Task.Run(() =>
            {
                ProjectionDatas projectionDatas = null;
                // API呼び出し
                try
                {
                    using (var client = new HttpClient())
                    {
                        string url = BaseUrl + "/projectiondatas?filter={\"name\": \"FILENAME\"}";
                        // For the geoid list the query becomes ?filter={"name": "geoid"}, inserted
                        // without URL escaping.
                        url = url.Replace("FILENAME", filter);
                        Console.WriteLine(filter + " url: " + url);

                        client.DefaultRequestHeaders.Clear();
                        client.DefaultRequestHeaders.Add("x-api-key", APIKey);

                        var response = client.GetAsync(url).Result;
                        AddLogMessage($"{filter} response.StatusCode: {response.StatusCode}");
                        // Any other status gives API_ERROR, including other 2xx codes.
                        if (response.StatusCode != HttpStatusCode.OK)
                        {
                            return UpdateProjectionDataResult.API_ERROR;
                        }

                        var res = response.Content.ReadAsStringAsync().Result;
                        projectionDatas = JsonConvert.DeserializeObject<ProjectionDatas>(res);
                        AddLogMessage(filter + "\nprojectionDatas: " + JsonConvert.SerializeObject(projectionDatas, Newtonsoft.Json.Formatting.Indented));
                    }
                }
                catch (Exception ex)
                {
                    // Network and JSON parse errors are written only to the console and are not
                    // added to the log buffer.
                    Console.WriteLine(ex.Message);
                    return UpdateProjectionDataResult.API_ERROR;
                }

                // A response that deserializes to null, or an empty list, counts as NODATA rather
                // than an error.
                if (projectionDatas == null || !projectionDatas.projection_data.Any())
                {
                    return UpdateProjectionDataResult.NODATA;
                }

                // バージョンが最新のもの
                try
                {
                    var newest = projectionDatas.projection_data.OrderByDescending(q => q.version).First();
                    // ファイルの作成
                    var outPath = Path.Combine(AppData, filter + string.Format("_{0:yyyyMMddHHmmss}.list", DateTime.Now));
                    using (WebClient wc = new WebClient())
                    {
                        wc.DownloadFile(newest.url, outPath);
                    }
                    // 上書き
                    if (filter == GEOID)
                    {
                        // The old CSV is deleted first because File.Copy without overwrite throws
                        // if the target exists. If the copy then fails, no CSV is left and the
                        // result is DOWNLOAD_ERROR.
                        File.Delete(Path.Combine(AppData, "Geoids.csv"));
                        File.Copy(outPath, Path.Combine(AppData, "Geoids.csv"));
                    }
                    else
                    {
                        File.Delete(Path.Combine(AppData, "Projections.csv"));
                        File.Copy(outPath, Path.Combine(AppData, "Projections.csv"));
                    }
                }
                catch (Exception ex)
                {
                    // The serialized exception records its message and stack trace in the log.
                    AddLogMessage(filter + "\nDOWNLOAD_ERROR: " + JsonConvert.SerializeObject(ex, Newtonsoft.Json.Formatting.Indented));
                    return UpdateProjectionDataResult.DOWNLOAD_ERROR;
                }
                return UpdateProjectionDataResult.NORMAL_END;
            });
        }
    }
}
