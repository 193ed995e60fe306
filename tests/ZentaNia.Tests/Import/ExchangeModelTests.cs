using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using ExternalProjectImporter;
using Xunit;

namespace ZentaNia.Tests.Import
{
    public class ExchangeModelTests
    {
        private static string Write(object o)
        {
            var sw = new StringWriter();
            new XmlSerializer(o.GetType()).Serialize(sw, o);
            return sw.ToString();
        }

        private static T Read<T>(string xml) =>
            (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));

        private static void Fill(projectType p)
        {
            p.name = "Alpha";
            p.URL = "http://host/alpha";
            p.startDate = new DateTime(2010, 3, 1).Date2String();
            p.ReportDate = new DateTime(2010, 3, 15);
            p.priority = "500";
            p.leaderID = "1";
            p.milestones = new[] { new milestoneType { ID = "m", artifactID = "7", name = "Beta", dueDate = "2010-04-01T00:00:00" } };
            p.performers = new[]
            {
                new performerType
                {
                    ID = "1", DisplayName = "Ann Lee", skill = new[] { "C#" },
                    attribute = new[] { new performerTypeAttribute { name = "Email", value = "ann@example.com" } }
                }
            };
        }

        [Fact]
        public void TrackAndPlanRoundTripThroughXmlSerializer()
        {
            var track = new ProjectTrack();
            Fill(track);
            track.workitems = new[]
            {
                new TrackItemType
                {
                    ID = "11", name = "Spec", state = WorkItemTypeState.Closed, progress = "100", milestone = "7",
                    start = new DateTime(2010, 3, 2), startSpecified = true,
                    performer = new[] { new WorkItemTypePerformer { ID = "1", participation = "50" } }
                },
                new TrackItemType { ID = "12", state = WorkItemTypeState.closed, amount = 8, amountSpecified = true }
            };
            var xml = Write(track);
            Assert.Equal("ProjectTrack", XElement.Parse(xml).Name);   // what DebugImporter looks for
            var back = Read<ProjectTrack>(xml);
            Assert.Equal(xml, Write(back));
            Assert.Equal(WorkItemTypeState.Closed, back.workitems[0].state);
            Assert.Equal(WorkItemTypeState.closed, back.workitems[1].state);
            Assert.True(back.workitems[0].startSpecified);
            Assert.False(back.workitems[0].finishSpecified || back.workitems[0].amountSpecified);
            Assert.Equal(8, back.workitems[1].amount);
            Assert.Equal("50", back.workitems[0].performer[0].participation);
            Assert.Equal("ann@example.com", back.performers[0].attribute[0].value);
            Assert.Equal("C#", back.performers[0].skill[0]);
            Assert.Equal("2010-04-01T00:00:00", back.milestones[0].dueDate);
            Assert.Equal(new DateTime(2010, 3, 15), back.ReportDate);

            var plan = new ProjectPlan();
            Fill(plan);
            plan.workitems = new[]
            {
                new PlanItemType
                {
                    ID = "1", name = "Build", state = WorkItemTypeState.INPROGRESS, progress = "40", amount = 16, amountSpecified = true,
                    period = new[] { new PlanItemTypePeriod { start = new DateTime(2010, 3, 1), finish = new DateTime(2010, 3, 2) } },
                    performer = new[] { new WorkItemTypePerformer { ID = "1" } }
                }
            };
            xml = Write(plan);
            Assert.NotEqual("ProjectTrack", XElement.Parse(xml).Name);
            var planBack = Read<ProjectPlan>(xml);
            Assert.Equal(xml, Write(planBack));
            Assert.Equal(new DateTime(2010, 3, 2), planBack.workitems[0].period[0].finish);
            Assert.Equal(WorkItemTypeState.INPROGRESS, planBack.workitems[0].state);
        }

        [Fact]
        public void Date2StringReadsBackAndKeepsNull()
        {
            var d = new DateTime(2010, 5, 6, 7, 8, 9);
            Assert.Equal(d, XmlConvert.ToDateTime(d.Date2String(), XmlDateTimeSerializationMode.Unspecified));
            Assert.Equal(d, XmlConvert.ToDateTime(XmlConverter.Date2String((DateTime?)d), XmlDateTimeSerializationMode.Unspecified));
            Assert.Null(XmlConverter.Date2String((DateTime?)null));
        }

        private static WebException Fail(string url, int timeout = 100000)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Timeout = timeout;
            return Assert.Throws<WebException>(() => request.GetResponse().Close());
        }

        [Fact]
        public void FromWebExceptionMapsTimeoutRefusalAndDenial()
        {
            var port = TestData.FreePort();
            Assert.Equal(ExceptionEvent.ServerUnavailableNow,
                ExceptionHelper.FromWebException(Fail("http://127.0.0.1:" + port + "/")).Event);

            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            var c = listener.GetContext();
                            if (c.Request.Url.AbsolutePath == "/slow") continue;   // never answered
                            c.Response.StatusCode = c.Request.Url.AbsolutePath == "/secret" ? 401 : 404;
                            c.Response.Close();
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();

                var denied = ExceptionHelper.FromWebException(Fail("http://127.0.0.1:" + port + "/secret"));
                Assert.Equal(ExceptionEvent.AccessDenied, denied.Event);
                Assert.IsType<WebException>(denied.InnerException);
                Assert.Null(ExceptionHelper.FromWebException(Fail("http://127.0.0.1:" + port + "/missing")));
                Assert.Equal(ExceptionEvent.Timeout,
                    ExceptionHelper.FromWebException(Fail("http://127.0.0.1:" + port + "/slow", 500)).Event);
            }
        }
    }
}
